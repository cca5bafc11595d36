/*
 * Drives the book viewer through its own controls and menus on sample volumes, where جلد 1 has
 * four pages and its second topic spans pages 2 and 3. The tests check the page text and its
 * formatting, paging with the buttons and the Short Cuts menu, choosing a topic and reopening at
 * the last page read, the Edit menu, and the numbered list of open windows in the Window menu. The
 * Page helper reads the "Page n of m" label that most checks compare.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FatawaeRazaviya.BusinessFecade.Classes;
using FatawaeRazaviya.UserInterface;
using Xunit;

namespace BookReader.Tests
{
    public class BookViewerTests
    {
        private static string Page(frmBookViewer viewer)
        {
            return Ui.Find<Label>(viewer, "lblPageNo").Text;
        }

        [Fact]
        public void PageTextIsShownInTheColourAndFontOfItsType()
        {
            Ui.Run(() =>
            {
                frmBookViewer viewer = Ui.OpenBook("جلد 1");
                RichTextBox text = viewer.rtxtPanWriter;
                Assert.Equal("Page 1 of 4", Page(viewer));
                // Besides the software page, the viewer shows the printed page, which is 11 for
                // the first page of جلد 1.
                Assert.Equal("Book page 11", Ui.Find<Label>(viewer, "lblBookPageNo").Text);
                // The first four lines are expected to be a heading, ordinary text, Arabic text,
                // and a line in the Quraan colour.
                Assert.Equal(new[] { "باب نماز", "نماز کے بارے میں ایک نمونہ سوال۔", "هذا نص عربي للتجربة", "نص تجريبي بين القوسين" }, text.Lines.Take(4));

                // Each check selects three characters at the start of one line, so SelectionColor
                // and SelectionFont report that run's formatting alone.
                text.Select(text.Text.IndexOf("باب نماز"), 3);
                Assert.Equal(clsParameters.HeadingColor, text.SelectionColor);
                Assert.Equal(clsParameters.HeadingFont.Size, text.SelectionFont.Size);
                text.Select(text.Text.IndexOf("هذا"), 3);
                Assert.Equal(clsParameters.ArabicColor, text.SelectionColor);
                text.Select(text.Text.IndexOf("نص تجريبي"), 3);
                Assert.Equal(clsParameters.QuraanColor, text.SelectionColor);
            });
        }

        [Fact]
        public void ButtonsAndAltArrowsMoveThroughThePagesAndStopAtTheEnds()
        {
            Ui.Run(() =>
            {
                frmBookViewer viewer = Ui.OpenBook("جلد 1");
                Ui.Click(viewer, "btnPrevious");
                Assert.Equal("Page 1 of 4", Page(viewer));

                // Topic 2 covers pages 2 and 3, so both are shown, and Next goes on to page 4.
                Ui.Click(viewer, "btnNext");
                Assert.Equal("Page 2 of 4", Page(viewer));
                Assert.Contains("جواب کا دوسرا حصہ", viewer.rtxtPanWriter.Text);
                Ui.Click(viewer, "btnNext");
                Assert.Equal("Page 4 of 4", Page(viewer));
                Assert.Contains("the writer's remark", viewer.rtxtPanWriter.Text);
                Ui.Click(viewer, "btnNext");
                Assert.Equal("Page 4 of 4", Page(viewer));

                Ui.Menu("Short Cuts", "First").PerformClick();
                Assert.Equal("Page 1 of 4", Page(viewer));
                Ui.Menu("Short Cuts", "Next").PerformClick();
                Assert.Equal("Page 2 of 4", Page(viewer));
                Ui.Menu("Short Cuts", "Last").PerformClick();
                Assert.Equal("Page 4 of 4", Page(viewer));
                // Previous from page 4 goes back one page to 3, the second page of topic 2, not to
                // that topic's start on page 2.
                Ui.Menu("Short Cuts", "Previous").PerformClick();
                Assert.Equal("Page 3 of 4", Page(viewer));
                Assert.StartsWith("باب زکوۃ", viewer.rtxtPanWriter.Text);
                Ui.Click(viewer, "btnFirst");
                Assert.Equal("Page 1 of 4", Page(viewer));
            });
        }

        [Fact]
        public void ChoosingATopicShowsItAndTheBookReopensAtTheLastPageRead()
        {
            Ui.Run(() =>
            {
                frmBookViewer viewer = Ui.OpenBook("جلد 1");
                // Index 2 is the third topic, which starts on page 4.
                Ui.Find<ListBox>(viewer, "lstTopics").SelectedIndex = 2;
                Assert.StartsWith("باب روزہ", viewer.rtxtPanWriter.Text);
                Assert.Equal("Page 4 of 4", Page(viewer));

                // Closing and opening the volume again must bring back page 4, the last page read,
                // rather than page 1.
                viewer.Close();
                Ui.Pump(50);
                viewer = Ui.OpenBook("جلد 1");
                Assert.Equal("Page 4 of 4", Page(viewer));
                Assert.StartsWith("باب روزہ", viewer.rtxtPanWriter.Text);
            });
        }

        [Fact]
        public void EditCopiesAndSelectsAllOfTheText()
        {
            Ui.Run(() =>
            {
                frmBookViewer viewer = Ui.OpenBook("جلد 2");
                Ui.Menu("Edit", "Select All").PerformClick();
                // Select All is confirmed by the selection equalling the whole text.
                Assert.Equal(viewer.rtxtPanWriter.Text, viewer.rtxtPanWriter.SelectedText);

                viewer.rtxtPanWriter.Select(0, 4);
                Ui.Menu("Edit", "Copy").PerformClick();
                // Copy is confirmed through the clipboard, which must hold exactly the four
                // selected characters.
                Assert.Equal(viewer.rtxtPanWriter.Text.Substring(0, 4), Clipboard.GetText());
            });
        }

        private static string[] WindowList()
        {
            // The first two Window menu items are skipped, so only the entries for open windows
            // remain.
            return Ui.Menu("Window").MenuItems.Cast<MenuItem>().Skip(2).Select(item => item.Text).ToArray();
        }

        [Fact]
        public void TheWindowMenuListsNumbersAndClosesTheOpenWindows()
        {
            Ui.Run(() =>
            {
                frmBookViewer first = Ui.OpenBook("جلد 1");
                frmBookViewer second = Ui.OpenBook("جلد 2");
                // Each entry is an ampersand, which makes the number the access key, then the
                // number, four spaces and the window title; the Open Book window takes number 1.
                Assert.Equal(new[] { "&1    Open Book", "&2    جلد 1", "&3    جلد 2" }, WindowList());

                // Choosing an entry must make that window the active child and maximize it.
                Ui.Menu("Window", "2    جلد 1").PerformClick();
                Ui.Pump(50);
                Assert.Same(first, Ui.Main().ActiveMdiChild);
                Assert.Equal(FormWindowState.Maximized, first.WindowState);

                first.Close();
                Ui.Pump(50);
                // After جلد 1 closes, جلد 2 moves up from &3 to &2, so the numbers stay
                // consecutive.
                Assert.Equal(new[] { "&1    Open Book", "&2    جلد 2" }, WindowList());

                Ui.Menu("Window", "Close All Books").PerformClick();
                Ui.Pump(50);
                // Close All Books closes the Open Book window as well as every book, which leaves
                // the list empty.
                Assert.Empty(Ui.Main().MdiChildren);
                Assert.Empty(WindowList());
            });
        }

        [Fact]
        public void ABookOpenedAfterClosingTwoOfFourGetsItsOwnWindowEntry()
        {
            // The returned action runs in the finally block, so the added book is removed even
            // when an assertion fails.
            Action remove = Ui.AddBook("Vol4.mdb", "");
            try
            {
                Ui.Run(() =>
                {
                    frmBookViewer first = Ui.OpenBook("جلد 1");
                    frmBookViewer second = Ui.OpenBook("جلد 2");
                    Ui.OpenBook("رسالہ");
                    Ui.OpenBook("Vol4.mdb");
                    first.Close();
                    second.Close();
                    // Before the closes the entries were &1 Open Book, &2 جلد 1, &3 جلد 2, &4
                    // رسالہ and &5 Vol4.mdb; the three left are renumbered 1 to 3, so the reopened
                    // جلد 1 must get &4 of its own.
                    Ui.Pump(50);

                    // The entries left still hold the keys that the next two numbers make.
                    Ui.OpenBook("جلد 1");
                    Assert.Equal(new[] { "&1    Open Book", "&2    رسالہ", "&3    Vol4.mdb", "&4    جلد 1" }, WindowList());

                    // The numbers start again from 1 once every window is closed.
                    Ui.Menu("Window", "Close All Books").PerformClick();
                    Ui.OpenBook("جلد 2");
                    // Opening a book after Close All Books brings the list back as &1 Open Book
                    // and &2 for that book.
                    Assert.Equal(new[] { "&1    Open Book", "&2    جلد 2" }, WindowList());
                });
            }
            finally
            {
                remove();
            }
        }
    }
}
