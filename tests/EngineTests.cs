/*
 * Tests the start-up check for the database engine, which looks for the marker file
 * DataBase/Ace.txt, and the install window frmSoftwares, which runs the setup program and writes
 * that file. Without the file the check shows the window, and a successful install writes "1";
 * with the file present it shows nothing. A missing or failing setup must give a message, write no
 * file and leave the main window visible.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FatawaeRazaviya.BusinessFecade.Classes;
using FatawaeRazaviya.UserInterface;
using Xunit;

namespace BookReader.Tests
{
    public class EngineTests
    {
        private static readonly string EngineFile = Ui.AppPath + "DataBase/Ace.txt";
        private static readonly string Setup = Ui.AppPath + "AccessDatabaseEngine_x64.exe";

        /// <summary>
        /// The start-up check that frmMDI.Main runs before the main window.
        /// </summary>
        private static void CheckFor64BitOS()
        {
            // The check is a private static method of frmMDI, so it is reached through reflection.
            typeof(frmMDI).GetMethod("CheckFor64BitOS", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        [Fact]
        public void WithNoEngineFileTheStartShowsTheWindowAndInstallWritesOne()
        {
            Ui.Run(() =>
            {
                File.Delete(EngineFile);
                clsParameters.EnginFromMenu = false;
                var texts = Ui.Answer("btnInstall", DialogResult.OK, "btnClose");
                CheckFor64BitOS();
                // The one message expected is the confirmation that the install succeeded.
                Assert.Equal(new[] { "The database engine is installed." }, texts);
                Assert.Equal("1", File.ReadAllText(EngineFile));

                // With the marker file now present, a second check must show no message at all.
                texts = Ui.Answer(DialogResult.OK);
                CheckFor64BitOS();
                Ui.Pump(200);
                Assert.Empty(texts);
                File.Delete(EngineFile);
            });
        }

        [Fact]
        public void TheMenuOpensTheWindowInsideTheMainWindow()
        {
            Ui.Run(() =>
            {
                Ui.Menu("Help", "Install DataBase Engine").PerformClick();
                Assert.Same(frmSoftwares.GetInstance(), Ui.Main().MdiChildren.Single());
                Assert.Equal("&1    Install DataBase Engine", Ui.Menu("Window").MenuItems[2].Text);
            });
        }

        [Fact]
        public void AMissingOrFailingSetupGivesAMessageAndLeavesTheFileAlone()
        {
            // Moving the setup program aside makes the first Install click fail to start it.
            File.Move(Setup, Setup + ".away");
            try
            {
                Ui.Run(() =>
                {
                    File.Delete(EngineFile);
                    Ui.Menu("Help", "Install DataBase Engine").PerformClick();
                    var texts = Ui.Answer(DialogResult.OK, DialogResult.OK);
                    Ui.Click(frmSoftwares.GetInstance(), "btnInstall");
                    // A shell script that exits with 3 takes its place, so the second click starts
                    // a setup that fails and the message must report code 3.
                    File.WriteAllText(Setup, "#!/bin/sh\nexit 3\n");
                    System.Diagnostics.Process.Start("chmod", "+x " + Setup).WaitForExit();
                    Ui.Click(frmSoftwares.GetInstance(), "btnInstall");

                    Assert.StartsWith("The database engine setup could not be started", texts[0]);
                    Assert.Equal("The database engine setup failed (exit code 3).", texts[1]);
                    Assert.False(File.Exists(EngineFile));
                    Assert.True(Ui.Main().Visible);
                });
            }
            finally
            {
                // The finally block deletes the script and puts the real setup program back.
                File.Delete(Setup);
                File.Move(Setup + ".away", Setup);
            }
        }
    }
}
