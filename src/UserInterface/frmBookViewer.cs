/*
 * Displays one book's text from the database through clsBookViewer, with the book's topics listed
 * beside it. The constructor reads the book's page bounds, and Load fills the topic list from
 * clsBookTopics before showing the starting page. The page buttons and the topic list both end in
 * ShowPage. ShowPage loads the rows into pageText, updates pageNo, saves pageNo in
 * clsParameters.BookTable and redraws the text. GoToPageNo works out each move from the rows
 * ShowPage last stored. Activated and Dispose keep this window's menu item in the main window in
 * step, using AccessibleDescription as the key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FatawaeRazaviya.BusinessFecade;
using FatawaeRazaviya.BusinessFecade.Classes;

namespace FatawaeRazaviya.UserInterface
{
    /// <summary>
    /// Shows one book a page at a time, with its topics. Each page shows the whole of its first
    /// topic, which can cover several pages.
    /// </summary>
    public class frmBookViewer : Form
    {
        private clsConnection ObjclsConnection;
        private clsBookViewer ObjclsBookViewer;
        /// <summary>
        /// Rows of the text now shown. They can span several pages, and GoToPageNo takes their
        /// lowest and highest page numbers as the range already on screen.
        /// </summary>
        private DataTable pageText;
        /// <summary>
        /// Topic rows in the same order as the lstTopics items, so a list index is also a row index
        /// here.
        /// </summary>
        private DataTable topics;
        private string bookShortName;
        /// <summary>
        /// Page now shown. After a topic is picked, it is the page of the first returned row.
        /// </summary>
        private int pageNo;
        /// <summary>
        /// The book's page bounds, read once in the constructor. GoToPageNo ignores any move
        /// outside them.
        /// </summary>
        private int minPageNo;
        private int maxPageNo;

        /// <summary>
        /// Reads the book's page range at once, so that a book whose database cannot be read is
        /// never shown.
        /// </summary>
        public frmBookViewer(string title, string bookShortName, int pageNo, clsConnection Obj)
        {
            InitializeComponent();
            this.Text = title;
            this.bookShortName = bookShortName;
            this.pageNo = pageNo;
            ObjclsConnection = Obj;
            ObjclsBookViewer = new clsBookViewer(ObjclsConnection);
            DataTable dt = ObjclsBookViewer.SelectMinMaxPageNo();
            // Both bounds come from the first row. Convert.ToInt32 throws on a DBNull value, so
            // the constructor fails instead of building the form.
            minPageNo = Convert.ToInt32(dt.Rows[0]["minPage"]);
            maxPageNo = Convert.ToInt32(dt.Rows[0]["maxPage"]);
        }

        public string BookShortName
        {
            get { return bookShortName; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // AccessibleDescription holds this window's key in clsParameters.BookMenuItems. When
            // it is set, the matching item is removed from the main window's menu once the form is
            // disposed.
            if (this.AccessibleDescription != null)
            {
                frmMDI.GetInstance().DeleteBookMenuItem((MenuItem)clsParameters.BookMenuItems[this.AccessibleDescription]);
            }
        }

        #region Windows Form Designer generated code

        public System.Windows.Forms.RichTextBox rtxtPanWriter;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Label lblPageNo;
        private System.Windows.Forms.Label lblBookPageNo;
        private System.Windows.Forms.ListBox lstTopics;
        private System.Windows.Forms.Splitter spTopics;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.rtxtPanWriter = new System.Windows.Forms.RichTextBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.lblPageNo = new System.Windows.Forms.Label();
            this.lblBookPageNo = new System.Windows.Forms.Label();
            this.lstTopics = new System.Windows.Forms.ListBox();
            this.spTopics = new System.Windows.Forms.Splitter();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtxtPanWriter
            // 
            this.rtxtPanWriter.BackColor = System.Drawing.Color.White;
            this.rtxtPanWriter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtPanWriter.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxtPanWriter.Name = "rtxtPanWriter";
            this.rtxtPanWriter.ReadOnly = true;
            this.rtxtPanWriter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rtxtPanWriter.TabIndex = 0;
            this.rtxtPanWriter.Text = "";
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.pnlTop.Controls.Add(this.btnFirst);
            this.pnlTop.Controls.Add(this.btnPrevious);
            this.pnlTop.Controls.Add(this.btnNext);
            this.pnlTop.Controls.Add(this.btnLast);
            this.pnlTop.Controls.Add(this.lblPageNo);
            this.pnlTop.Controls.Add(this.lblBookPageNo);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(700, 40);
            this.pnlTop.TabIndex = 1;
            // 
            // btnFirst
            // 
            this.btnFirst.Image = global::FatawaeRazaviya.Properties.Resources.First;
            this.btnFirst.Location = new System.Drawing.Point(4, 4);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(60, 32);
            this.btnFirst.TabIndex = 0;
            this.btnFirst.Text = "|<";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Image = global::FatawaeRazaviya.Properties.Resources.Previous;
            this.btnPrevious.Location = new System.Drawing.Point(68, 4);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(60, 32);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "<";
            this.btnPrevious.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnNext
            // 
            this.btnNext.Image = global::FatawaeRazaviya.Properties.Resources.Next;
            this.btnNext.Location = new System.Drawing.Point(132, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(60, 32);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = ">";
            this.btnNext.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnLast
            // 
            this.btnLast.Image = global::FatawaeRazaviya.Properties.Resources.Last;
            this.btnLast.Location = new System.Drawing.Point(196, 4);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(60, 32);
            this.btnLast.TabIndex = 3;
            this.btnLast.Text = ">|";
            this.btnLast.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // lblPageNo
            // 
            this.lblPageNo.Location = new System.Drawing.Point(270, 10);
            this.lblPageNo.Name = "lblPageNo";
            this.lblPageNo.Size = new System.Drawing.Size(180, 20);
            this.lblPageNo.TabIndex = 4;
            // 
            // lblBookPageNo
            // 
            this.lblBookPageNo.Location = new System.Drawing.Point(460, 10);
            this.lblBookPageNo.Name = "lblBookPageNo";
            this.lblBookPageNo.Size = new System.Drawing.Size(200, 20);
            this.lblBookPageNo.TabIndex = 5;
            // 
            // lstTopics
            // 
            this.lstTopics.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.lstTopics.Dock = System.Windows.Forms.DockStyle.Right;
            this.lstTopics.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTopics.IntegralHeight = false;
            this.lstTopics.Name = "lstTopics";
            this.lstTopics.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstTopics.Size = new System.Drawing.Size(200, 400);
            this.lstTopics.TabIndex = 2;
            this.lstTopics.SelectedIndexChanged += new System.EventHandler(this.lstTopics_SelectedIndexChanged);
            // 
            // spTopics
            // 
            this.spTopics.Dock = System.Windows.Forms.DockStyle.Right;
            this.spTopics.Name = "spTopics";
            this.spTopics.Size = new System.Drawing.Size(4, 400);
            this.spTopics.TabIndex = 3;
            this.spTopics.TabStop = false;
            // 
            // frmBookViewer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(700, 440);
            this.Controls.Add(this.rtxtPanWriter);
            this.Controls.Add(this.spTopics);
            this.Controls.Add(this.lstTopics);
            this.Controls.Add(this.pnlTop);
            this.Name = "frmBookViewer";
            this.Activated += new System.EventHandler(this.frmBookViewer_Activated);
            this.Load += new System.EventHandler(this.frmBookViewer_Load);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Event Handlers

        private void frmBookViewer_Load(object sender, EventArgs e)
        {
            // Replaces the designer font with the program's default font name at size 12.
            lstTopics.Font = new System.Drawing.Font(clsParameters.DefaultFontName, 12);
            topics = new clsBookTopics(ObjclsConnection).SelectData();
            foreach (DataRow dr in topics.Rows)
            {
                // Items are added in row order, which lstTopics_SelectedIndexChanged relies on to
                // map an index back to its row in topics.
                lstTopics.Items.Add(dr[clsTables.CONTENTTOPIC_TEXT].ToString());
            }
            // Shows the page passed to the constructor, with no topic filter.
            ShowPage(pageNo, null);
        }

        private void frmBookViewer_Activated(object sender, EventArgs e)
        {
            if (this.AccessibleDescription != null)
            {
                // Marks this book's entry in the main window's menu as the active one.
                frmMDI.GetInstance().ActiveBookMenuItem((MenuItem)clsParameters.BookMenuItems[this.AccessibleDescription]);
            }
        }

        /// <summary>
        /// Shared by the four page buttons.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            // Each button is matched by reference and turned into the page code that GoToPageNo
            // expects.
            if (sender.Equals(btnFirst))
            {
                GoToPageNo(0);
            }
            else if (sender.Equals(btnPrevious))
            {
                GoToPageNo(1);
            }
            else if (sender.Equals(btnNext))
            {
                GoToPageNo(2);
            }
            else if (sender.Equals(btnLast))
            {
                GoToPageNo(3);
            }
        }

        private void lstTopics_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            if (lstTopics.SelectedIndex >= 0)
            {
                // pageNo is passed along as well, but when a topic id is given ShowPage takes the
                // page from the first returned row.
                ShowPage(pageNo, topics.Rows[lstTopics.SelectedIndex][clsTables.CONTENTTOPIC_ID].ToString());
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Page codes: 0 first, 1 previous, 2 next, 3 last. Previous and Next step past the pages
        /// already shown. A move outside the book, or to a page already shown, does nothing.
        /// </summary>
        public void GoToPageNo(int pageType)
        {
            // Starting at the extremes lets the first row set both values. With no rows, the moves
            // computed from them fall outside the book and are ignored.
            int first = int.MaxValue;
            int last = int.MinValue;
            foreach (DataRow dr in pageText.Rows)
            {
                first = Math.Min(first, Convert.ToInt32(dr[clsTables.CONTENTTEXT_PAGENO]));
                last = Math.Max(last, Convert.ToInt32(dr[clsTables.CONTENTTEXT_PAGENO]));
            }
            // Example: rows for pages 12 to 14 shown in a book of pages 1 to 300 give 1 for First,
            // 11 for Previous, 15 for Next and 300 for Last.
            int newPageNo = pageType == 0 ? minPageNo : pageType == 1 ? first - 1 : pageType == 2 ? last + 1 : maxPageNo;
            // Example: with pages 1 to 3 shown, First gives 1, which is already on screen, and
            // Previous gives 0, which is below minPageNo, so neither move does anything.
            if (newPageNo >= minPageNo && newPageNo <= maxPageNo && (newPageNo < first || newPageNo > last))
            {
                ShowPage(newPageNo, null);
            }
        }

        /// <summary>
        /// Shows the text of page newPageNo, or of the topic topicId where one is given, and keeps
        /// the page as the book's last page read.
        /// </summary>
        public void ShowPage(int newPageNo, string topicId)
        {
            // Both filters are set on the shared clsBookViewer before SelectOneData runs. A null
            // topicId leaves only the page number to select by.
            ObjclsBookViewer.pContentPageNo = newPageNo;
            ObjclsBookViewer.pContentTopicId = topicId;
            DataTable dt = ObjclsBookViewer.SelectOneData();
            // With no rows, the page, labels and text all stay as they were.
            if (dt.Rows.Count == 0)
            {
                return;
            }
            pageText = dt;
            // Example: picking a topic whose first row is on page 40 while page 12 is shown sets
            // pageNo to 40.
            pageNo = topicId == null ? newPageNo : Convert.ToInt32(dt.Rows[0][clsTables.CONTENTTEXT_PAGENO]);
            // The key is KeyPageNo followed by the book's short name, so each book keeps its own
            // last page.
            clsParameters.BookTable[clsParameters.KeyPageNo + bookShortName] = pageNo;
            lblPageNo.Text = "Page " + pageNo + " of " + maxPageNo;
            // The printed book page is taken from the first row on pageNo. If no row matches,
            // lblBookPageNo keeps its old text.
            foreach (DataRow dr in dt.Rows)
            {
                if (Convert.ToInt32(dr[clsTables.CONTENTTEXT_PAGENO]) == pageNo)
                {
                    lblBookPageNo.Text = "Book page " + dr[clsTables.CONTENTTOPICTEXT_BOOKPAGENO];
                    break;
                }
            }
            ReloadTextPanArea();
        }

        /// <summary>
        /// Draws the current text again, in the current fonts and colours.
        /// </summary>
        public void ReloadTextPanArea()
        {
            // The rendering itself is done by the shared clsParameters object, which writes
            // pageText into the rich text box.
            clsParameters.getObject().FillTextArea(pageText, rtxtPanWriter);
        }

        #endregion
    }
}
