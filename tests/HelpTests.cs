/*
 * Checks that the Help File menu item has F1 as its shortcut and that it and the toolbar Help
 * button open Help/help.chm beside the program, by pointing MONO_HELP_VIEWER at a shell script
 * that appends its arguments to viewer.txt.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace BookReader.Tests
{
    public class HelpTests
    {
        [Fact]
        public void F1TheMenuAndTheHelpButtonOpenTheHelpFileInTheViewer()
        {
            string record = Ui.AppPath + "viewer.txt";
            string viewer = Ui.AppPath + "viewer.sh";
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" >> " + record + "\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            Ui.Run(() =>
            {
                Assert.Equal(Shortcut.F1, Ui.Menu("Help", "Help File").Shortcut);
                Ui.Menu("Help", "Help File").PerformClick();
                Ui.Toolbar("btnHelp");
                // The viewer runs as separate processes, so the test waits up to five seconds for
                // both lines to appear.
                Stopwatch watch = Stopwatch.StartNew();
                while (watch.ElapsedMilliseconds < 5000 && (!File.Exists(record) || File.ReadAllLines(record).Length < 2)) Ui.Pump(50);
            });

            string chm = Application.StartupPath + "/Help/help.chm";
            Assert.Equal(new[] { chm, chm }, File.ReadAllLines(record));
            // The help file that the build places beside the program.
            string content = Encoding.ASCII.GetString(File.ReadAllBytes(AppDomain.CurrentDomain.BaseDirectory + "/Help/help.chm"));
            // ITSF is the signature at the start of a CHM file, and the index page must be inside
            // it.
            Assert.StartsWith("ITSF", content);
            Assert.Contains("/index.html", content);
        }
    }
}
