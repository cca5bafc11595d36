/*
 * Checks the windows seen at start-up, the main window's toolbar, its menus and hover captions,
 * and its About and Exit buttons, each test on the UI thread through Ui.Run.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using FatawaeRazaviya.UserInterface;
using Xunit;

namespace BookReader.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartScreenClosesByItselfAndTheForewordGoesOn()
        {
            Ui.Run(() =>
            {
                Stopwatch watch = Stopwatch.StartNew();
                new frmBookStartScreen().ShowDialog();
                // Nothing answers the start screen, so it must close by itself within this range.
                Assert.InRange(watch.ElapsedMilliseconds, 2000, 10000);

                // The answer is queued before ShowDialog, which blocks until the timer clicks
                // btnContinue.
                Ui.Answer("btnContinue");
                Assert.Equal(DialogResult.OK, new frmpashlafz().ShowDialog());
            });
        }

        [Fact]
        public void MainWindowHasSixToolbarButtonsWithUrduCaptionsAndItsMenus()
        {
            Ui.Run(() =>
            {
                frmMDI mdi = Ui.Main();
                Assert.Equal(6, mdi.Controls["pnlTop"].Controls.OfType<Button>().Count());
                Assert.Equal(new[] { "File", "Edit", "Help", "Window" },
                    mdi.Menu.MenuItems.Cast<MenuItem>().Where(item => item.Visible).Select(item => item.Text.Replace("&", "")));

                Button search = (Button)mdi.Controls["pnlTop"].Controls["btnSearch"];
                Label caption = (Label)mdi.Controls["ttSearch"];
                // Hovering shows the ttSearch caption label and leaving hides it again.
                Ui.Raise(search, "OnMouseHover", System.EventArgs.Empty);
                Assert.True(caption.Visible);
                Assert.Equal("تلاش کیجئے", caption.Text);
                Ui.Raise(search, "OnMouseLeave", System.EventArgs.Empty);
                Assert.False(caption.Visible);
            });
        }

        [Fact]
        public void AboutOpensAndCloses()
        {
            Ui.Run(() =>
            {
                // Queued before the click, since the About window holds the click until btnOK
                // closes it.
                Ui.Answer("btnOK");
                Ui.Toolbar("btnAbout");
                Assert.False(frmAbout.GetInstance().Visible);
            });
        }

        [Fact]
        public void ExitAsksFirst()
        {
            Ui.Run(() =>
            {
                frmMDI mdi = Ui.Main();
                // No keeps the main window open; the later Yes disposes it.
                var texts = Ui.Answer(DialogResult.No);
                Ui.Toolbar("btnExit");
                Assert.Contains("Are You Sure To Close Software?", texts.Single());
                Assert.True(mdi.Visible);

                Ui.Answer(DialogResult.Yes);
                Ui.Toolbar("btnExit");
                Assert.True(mdi.IsDisposed);
            });
        }
    }
}
