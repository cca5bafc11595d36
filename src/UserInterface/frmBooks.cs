using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using FatawaeRazaviya.BusinessFecade;
using FatawaeRazaviya.BusinessFecade.Classes;

namespace FatawaeRazaviya.UserInterface
{
	/// <summary>
	/// Shows the books in a tree and opens the selected one.
	/// </summary>
	public partial class frmBooks : System.Windows.Forms.Form
	{
        /// <summary>
        /// Single shared instance. Dispose sets it back to null, so the next GetInstance call
        /// builds a fresh form after this one closes.
        /// </summary>
        private static frmBooks ObjfrmBooks;
        private static clsConnection ObjclsConnection;
        private int pageNo = 1;

		private frmBooks()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// The static memeber fucntion to get the one and only object of the form object
        /// </summary>
        public static frmBooks GetInstance(clsConnection Obj)
        {
            if (ObjfrmBooks == null)
            {
                ObjfrmBooks = new frmBooks();
                // The connection is captured only when the form is created; later calls reuse the
                // first connection and ignore their argument.
                ObjclsConnection = Obj;
            }

            return ObjfrmBooks;
        }

 
        #region Methods

        #region Event Handlers

        private void frmBooks_Load(object sender, System.EventArgs e)
        {
            // Set the default font of the tree view
            trvBooksView.Font = new Font(clsParameters.DefaultFontName, 12);

            // Fill the books info from the database to TreeView
            clsBook objBook = new clsBook (ObjclsConnection);
            FillTreeView(objBook.SelectAuthorsBooks());
        }

        private void frmBooks_Activated(object sender, System.EventArgs e)
        {
            // AccessibleDescription is the key into BookMenuItems; while it is null, no menu item
            // is linked to this form.
            if (this.AccessibleDescription != null)
            {
                frmMDI.GetInstance().ActiveBookMenuItem((MenuItem)clsParameters.BookMenuItems[this.AccessibleDescription]);
            }
        }

        /// <summary>
        /// Opens the selected books if user double click on the tree node
        /// </summary>
        private void trvBooksView_DoubleClick(object sender, System.EventArgs e)
        {
            OpenBook();
         }

        /// <summary>
        /// Opens the selected book if user press enter key on the tree view
        /// </summary>
        private void trvBooksView_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // '\r' is the character sent for the Enter key.
            if (e.KeyChar.Equals('\r'))
            {
                OpenBook();
            }
        }

        #endregion

        /// <summary>
        /// Fills the treeview with hierarchical fashion according to Category->Author->Book
        /// </summary>
        /// <param name="dataTable">The info. of the books from the books table</param>
        private void FillTreeView (DataTable dataTable)
        {
            // To mainitain the category and author nodes
            string tag;
            // These hold the most recently created nodes and are reassigned only for a new key.
            // Rows must therefore arrive grouped by category, then author, or nodes attach under
            // the last created parent.
            TreeNode categNode =  null;
            TreeNode authorNode =  null;
            TreeNode bookNode =  null;
            Hashtable hashTable = new Hashtable();

            try
            {
                // Fill the treeview using the data table in following manner
                // Category -> Author -> Book
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    tag = dataRow [clsTables.CATEGORY_ID].ToString();
                    // One table holds both levels: a category is keyed by its id alone (e.g. "3"),
                    // an author by category and author id (e.g. "3-7"). The same author under two
                    // categories gets two nodes.
                    if (hashTable [tag] == null)
                    {
                        categNode = trvBooksView.Nodes.Add(dataRow[clsTables.CATEGORY_NAME].ToString());
                        categNode.ToolTipText = dataRow [clsTables.CATEGORY_DESC].ToString();
                        hashTable.Add (tag, categNode);
                    }

                    if (hashTable [tag + "-" + dataRow [clsTables.AUTHER_ID]] == null)
                    {
                        authorNode = new TreeNode (dataRow[clsTables.AUTHER_NAME].ToString());
                        authorNode.ToolTipText = dataRow [clsTables.AUTHER_DESC].ToString();
                        authorNode.Tag = dataRow [clsTables.AUTHER_ID];
                        categNode.Nodes.Add(authorNode);
                        hashTable.Add (tag + "-" + authorNode.Tag, authorNode );
                    }

                    // Insert Book node in Author node
                    bookNode = authorNode.Nodes.Add (dataRow[clsTables.BOOK_NAME].ToString());
                    // Only book nodes get a Name; category and author nodes keep it empty, which
                    // OpenBook uses to ignore them.
                    bookNode.ToolTipText = dataRow [clsTables.BOOK_DESC].ToString();
                    // For later use to open the book
                    bookNode.Name = dataRow [clsTables.BOOK_FILE_NAME].ToString();
                }
            }
            catch(Exception Ex)
            {
                // Any failure stops filling, and the rows added so far stay in the tree.
                MessageBox.Show(Ex.Message);
            }
        }

        private void OpenBook ()
        {
            if (trvBooksView.SelectedNode == null)
            {
                return;
            }
            // Get the bookshortname from the user selected tree node
            string bookShortName = trvBooksView.SelectedNode.Name;
            // Check if records not found in book table then it is tree node and
            // no need to search for the book
            if ((bookShortName != null) && (bookShortName.Trim().Length > 0))
            {
                // Check if last viewed page-number found in the bookTable otherwise, set it to 1
                if (clsParameters.BookTable.Contains(clsParameters.KeyPageNo + bookShortName))
                {
                    // int.Parse throws if the stored value is not an integer.
                    pageNo = int.Parse (clsParameters.BookTable[clsParameters.KeyPageNo + bookShortName].ToString());
                }
                else
                {
                    // pageNo is a field, so it is reset here; otherwise the previous book's page
                    // would carry over.
                    pageNo = 1;
                }
                // The node text is passed as the book title.
                clsParameters.getObject().ShowfrmBookViewer(trvBooksView.SelectedNode.Text, bookShortName, pageNo);
            }     
		}

        #endregion
    }
}
