/*
 * Tests the Open Book window, whose tree lists categories, then authors, then books, and which
 * opens a viewer only for a book node. It also reads book lists and marked rows directly through
 * clsBook and clsBookViewer. A book whose database file is missing must give a message instead of
 * a viewer.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FatawaeRazaviya.BusinessFecade;
using FatawaeRazaviya.BusinessFecade.Classes;
using FatawaeRazaviya.UserInterface;
using Xunit;

namespace BookReader.Tests
{
    public class OpenBookTests
    {
        [Fact]
        public void OpenBookShowsEveryCategoryWithItsAuthorsAndBooks()
        {
            Ui.Run(() =>
            {
                Ui.Menu("File", "Open Book").PerformClick();
                TreeView tree = Ui.Find<TreeView>(frmBooks.GetInstance(null), "trvBooksView");

                Assert.Equal(new[] { "احکام", "رسائل" }, tree.Nodes.Cast<TreeNode>().Select(node => node.Text));
                TreeNode author = tree.Nodes[0].Nodes.Cast<TreeNode>().Single();
                Assert.Equal("مصنف اول", author.Text);
                Assert.Equal(new[] { "جلد 1", "جلد 2" }, author.Nodes.Cast<TreeNode>().Select(node => node.Text));
                // Book nodes carry tooltips, and ShowNodeToolTips must be on for them to appear.
                Assert.True(tree.ShowNodeToolTips);
                Assert.Equal("Sample volume two", author.Nodes[1].ToolTipText);
                Assert.Equal("رسالہ", tree.Nodes[1].Nodes[0].Nodes[0].Text);
            });
        }

        [Fact]
        public void EnterOpensOnlyABookNode()
        {
            Ui.Run(() =>
            {
                Ui.Toolbar("btnOpenBook");
                TreeView tree = Ui.Find<TreeView>(frmBooks.GetInstance(null), "trvBooksView");
                tree.ExpandAll();
                // Enter on a category node and then on an author node must open nothing.
                foreach (TreeNode node in new[] { tree.Nodes[0], tree.Nodes[0].Nodes[0] })
                {
                    tree.SelectedNode = node;
                    // '\r' is the character that the Enter key sends with KeyPress.
                    Ui.Raise(tree, "OnKeyPress", new KeyPressEventArgs('\r'));
                }
                Assert.DoesNotContain(Ui.Main().MdiChildren, form => form is frmBookViewer);

                tree.SelectedNode = tree.Nodes[1].Nodes[0].Nodes[0];
                // A double-click on a book node opens it, and the viewer takes the book's title.
                Ui.Raise(tree, "OnDoubleClick", System.EventArgs.Empty);
                Assert.Equal("رسالہ", Ui.Main().MdiChildren.OfType<frmBookViewer>().Single().Text);
            });
        }

        [Fact]
        public void AMissingBookDatabaseGivesAMessage()
        {
            string file = Ui.AppPath + "DataBase/Vol3.mdb";
            // Vol3.mdb is the file behind رسالہ, the one book of category 2, so moving it aside
            // makes that book fail to open; finally moves it back.
            File.Move(file, file + ".away");
            try
            {
                Ui.Run(() =>
                {
                    var texts = Ui.Answer(DialogResult.OK);
                    Ui.OpenBook("رسالہ");
                    // The message holds the "Could not find file" text of the failed open.
                    Assert.Contains("Could not find file", texts.Single());
                    Assert.DoesNotContain(Ui.Main().MdiChildren, form => form is frmBookViewer);
                });
            }
            finally
            {
                File.Move(file + ".away", file);
            }
        }

        [Fact]
        public void BooksOfACategoryAndTheMarkedRowsAreRead()
        {
            Ui.Run(() =>
            {
                // Book lists are read from the category database, so that database is chosen
                // before clsBook queries.
                clsParameters.DataBaseName = clsParameters.DataBaseCategory;
                clsBook book = new clsBook(new clsConnection());
                book.pCategoryId = 2;
                Assert.Equal("Vol3.mdb", book.SelectBooks().Rows.Cast<System.Data.DataRow>().Single()[clsTables.BOOK_FILE_NAME]);

                // Marked rows are read from one volume, here Vol2.mdb, whose first row must hold
                // "Vol2 sample".
                clsParameters.DataBaseName = "Vol2.mdb";
                Assert.Equal("Vol2 sample", new clsBookViewer(new clsConnection()).SelectSecurityData().Rows[0][clsTables.CONTENTTEXT_DESC]);
            });
        }
    }
}
