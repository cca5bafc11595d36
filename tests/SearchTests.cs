/*
 * Drives the search window frmBookSearch across all sample volumes and reads the hits from the
 * results window frmBookSearchViewer. Content mode matches topic titles. Text mode matches page
 * text, lists each page once with a short snippet, and shows the chosen page with the term on a
 * green background. Other tests cover book names that run together, a term with an apostrophe,
 * opening a volume from a hit, and the messages for a missing book choice or term.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FatawaeRazaviya.UserInterface;
using Xunit;

namespace BookReader.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Opens Search, checks every volume, types the terms and searches; returns the results
        /// as "volume file/printed page/software page/snippet".
        /// </summary>
        private static string[] Search(bool text, params string[] terms)
        {
            Ui.Toolbar("btnSearch");
            frmBookSearch search = frmBookSearch.GetInstance(null);
            Ui.Find<CheckBox>(search, "ckbSelectAll").Checked = true;
            Ui.Find<RadioButton>(search, text ? "rdbText" : "rdbTopic").Checked = true;
            // Unused boxes are set empty, so a term typed by an earlier call in the same test does
            // not stay.
            string[] boxes = { "txtSearch", "txtSearch1", "txtSearch2", "txtSearch3", "txtSearch4" };
            for (int i = 0; i < boxes.Length; i++)
            {
                Ui.Find<TextBox>(search, boxes[i]).Text = i < terms.Length ? terms[i] : "";
            }
            Ui.Click(search, "btnSearch");
            return frmBookSearchViewer.GetInstance().lstVSearchResult.Items.Cast<ListViewItem>()
                .Select(item => item.Name + "/" + item.SubItems[3].Text + "/" + item.SubItems[4].Text + "/" + item.SubItems[1].Text).ToArray();
        }

        private static bool Highlighted(RichTextBox box, string term)
        {
            // Only the first occurrence of the term is checked.
            box.Select(box.Text.IndexOf(term), term.Length);
            return box.SelectionBackColor == Color.Green;
        }

        [Fact]
        public void ContentSearchFindsTwoTermsInTopicTitlesAcrossTwoVolumes()
        {
            Ui.Run(() =>
            {
                // Topic 2 of جلد 1 spans pages 2 and 3, so content mode lists both under its
                // title; hits are expected volume by volume in page order.
                Assert.Equal(new[] { "Vol1.mdb/11/1/باب نماز", "Vol1.mdb/12/2/باب زکوۃ", "Vol1.mdb/13/3/باب زکوۃ",
                    "Vol2.mdb/21/1/نماز کا وقت", "Vol2.mdb/22/2/زکوۃ کا نصاب" }, Search(false, "نماز", "زکوۃ"));
                RichTextBox page = frmBookSearchViewer.GetInstance().rtxtSearchResult;
                Assert.StartsWith("باب نماز", page.Text);
                Assert.True(Highlighted(page, "نماز"));
                // The highlighted term is also drawn in white.
                Assert.Equal(Color.White, page.SelectionColor);
                page.Select(page.Text.IndexOf("هذا"), 3);
                Assert.Equal(FatawaeRazaviya.BusinessFecade.Classes.clsParameters.ArabicColor, page.SelectionColor);
            });
        }

        [Fact]
        public void TextSearchListsEachPageOnceWithAShortSnippetAndShowsTheChosenHit()
        {
            Ui.Run(() =>
            {
                string[] hits = Search(true, "نماز", "زکوۃ");
                // Text mode lists page 4 of Vol1, whose text mentions نماز, and not page 3, which
                // content mode listed by its topic title.
                Assert.Equal(new[] { "Vol1.mdb/11/1", "Vol1.mdb/12/2", "Vol1.mdb/14/4", "Vol2.mdb/21/1", "Vol2.mdb/22/2" },
                    hits.Select(hit => hit.Substring(0, hit.LastIndexOf('/'))));
                // The 78-character text of Vol1's page 4 is cut to 50.
                Assert.EndsWith("/روزہ اور نماز کا نمونہ ذکر، جو یہاں صرف جانچ کے لئ", hits[2]);

                frmBookSearchViewer results = frmBookSearchViewer.GetInstance();
                // Item 4 is Vol2's page 2, so its text must be shown with زکوۃ highlighted.
                results.lstVSearchResult.Items[4].Selected = true;
                Ui.Pump(50);
                Assert.StartsWith("زکوۃ کا نصاب", results.rtxtSearchResult.Text);
                Assert.True(Highlighted(results.rtxtSearchResult, "زکوۃ"));

                // The results text box has its own context menu with Select All and Copy.
                results.rtxtSearchResult.ContextMenuStrip.Items["tsmItSelectAll"].PerformClick();
                Assert.Equal(results.rtxtSearchResult.Text, results.rtxtSearchResult.SelectedText);
                results.rtxtSearchResult.Select(0, 4);
                results.rtxtSearchResult.ContextMenuStrip.Items["tsmItCopy"].PerformClick();
                // The first four characters are exactly the word زکوۃ at the start of the page.
                Assert.Equal("زکوۃ", Clipboard.GetText());
            });
        }

        [Fact]
        public void APageIsNotTakenForAnotherBooksPageWhenTheirNamesRunTogether()
        {
            // "Copy.mdb" with page 12 and "Copy.mdb1" with page 2 both read "Copy.mdb12".
            Action removeFirst = Ui.AddBook("Copy.mdb", "UPDATE bi19 SET bi193 = 12 WHERE bi193 = 2; UPDATE si92 SET bi193 = 12 WHERE bi193 = 2;");
            Action removeSecond = Ui.AddBook("Copy.mdb1", "");
            try
            {
                // The first copy has bi193 changed from 2 to 12 in bi19 and si92, so both hits
                // show printed page 12 and only their software pages, 12 and 2, tell them apart.
                Ui.Run(() => Assert.Equal(new[] { "Copy.mdb/12/12", "Copy.mdb1/12/2" },
                    Search(true, "زکوۃ").Select(hit => hit.Substring(0, hit.LastIndexOf('/'))).Where(hit => hit.StartsWith("Copy"))));
            }
            finally
            {
                // Both added books are removed in finally, even when the assertion fails.
                removeFirst();
                removeSecond();
            }
        }

        [Fact]
        public void ATermWithAQuoteIsFoundInBothModes()
        {
            Ui.Run(() =>
            {
                // The apostrophe in writer's must not break either search; text mode finds two
                // pages, content mode only Vol2's topic title.
                Assert.Equal(new[] { "Vol1.mdb/14/4/Note: the writer's remark.", "Vol2.mdb/23/3/The writer's note" }, Search(true, "writer's"));
                // A search form opened again starts in Content mode.
                frmBookSearch.GetInstance(null).Close();
                Assert.Equal(new[] { "Vol2.mdb/23/3/The writer's note" }, Search(false, "writer's"));
            });
        }

        [Fact]
        public void DoubleClickingAHitOpensTheVolumeAtThatPage()
        {
            Ui.Run(() =>
            {
                Search(false, "زکوۃ");
                ListView hits = frmBookSearchViewer.GetInstance().lstVSearchResult;
                // This content search is expected to give Vol1 pages 2 and 3, then Vol2 page 2, so
                // item 1 is page 3 of جلد 1.
                hits.Items[1].Selected = true;
                Ui.Raise(hits, "OnDoubleClick", System.EventArgs.Empty);
                frmBookViewer viewer = (frmBookViewer)Ui.Main().ActiveMdiChild;
                Assert.Equal("جلد 1", viewer.Text);
                Assert.Equal("Page 3 of 4", Ui.Find<Label>(viewer, "lblPageNo").Text);
            });
        }

        [Fact]
        public void WithoutABookOrATermItSaysSoAndANoMatchClearsTheText()
        {
            Ui.Run(() =>
            {
                Ui.Toolbar("btnSearch");
                frmBookSearch search = frmBookSearch.GetInstance(null);
                // Two messages are expected: one for searching with no book checked, then one for
                // a term of only spaces sent with Enter.
                var texts = Ui.Answer(DialogResult.OK, DialogResult.OK);
                Ui.Find<TextBox>(search, "txtSearch").Text = "نماز";
                Ui.Click(search, "btnSearch");
                Ui.Find<CheckBox>(search, "ckbSelectAll").Checked = true;
                Ui.Find<TextBox>(search, "txtSearch").Text = "  ";
                Ui.Raise(Ui.Find<TextBox>(search, "txtSearch"), "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal(new[] { "Please select at least one book.", "Please Enter Text for Searching." }, texts);

                Assert.NotEmpty(Search(false, "نماز"));
                // A search with no hits must also clear the page text left by the previous search.
                Assert.Empty(Search(false, "nothing like this"));
                Assert.Equal("", frmBookSearchViewer.GetInstance().rtxtSearchResult.Text);
            });
        }
    }
}
