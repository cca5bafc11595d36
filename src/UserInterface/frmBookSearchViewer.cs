/*
 * Shows search hits in a single-instance form. A list of hits sits at the bottom, and a read-only
 * rich text box above it shows the selected hit's page with each search term highlighted.
 * Selecting a hit loads its page through clsBookSearch over a connection cached per item name.
 * Double-clicking a hit opens it in the book viewer. While active, the form marks its book menu
 * item in frmMDI as active. On dispose it removes that item and clears the static instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using FatawaeRazaviya.Properties;
using FatawaeRazaviya.BusinessFecade.Classes;
using FatawaeRazaviya.BusinessFecade;

namespace FatawaeRazaviya.UserInterface
{
    public class frmBookSearchViewer : Form
    {
        private static frmBookSearchViewer ObjfrmBookSearchViewer;

        clsConnection ObjclsConnection;

        /// <summary>
        /// Maps a list item's Name, used as a database name, to the clsConnection opened for it.
        /// </summary>
        Hashtable textTable = new Hashtable();
        /// <summary>
        /// Created once on first use and reused for every later item.
        /// </summary>
        clsBookSearch clsBookSearch;
        
        private frmBookSearchViewer()
        {
            InitializeComponent();           
        }

        // This method take care of singleTone pattern
        public static frmBookSearchViewer GetInstance()
        {
            // Dispose sets this field back to null, so after the form is closed the next call
            // builds a new one.
            if (ObjfrmBookSearchViewer == null)
            {
                ObjfrmBookSearchViewer = new frmBookSearchViewer();
            }

            return ObjfrmBookSearchViewer;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
            
            // Remove Menu data from menu collection
            frmMDI.GetInstance().DeleteBookMenuItem((MenuItem)clsParameters.BookMenuItems[AccessibleDescription]);
            // Remove Frm Data from Application Collection
            ObjfrmBookSearchViewer = null;
        }
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBookSearchViewer));
            this.spTextPan = new System.Windows.Forms.Splitter();
            this.lstVSearchResult = new System.Windows.Forms.ListView();
            this.clmId = new System.Windows.Forms.ColumnHeader();
            this.clmContentTopicText = new System.Windows.Forms.ColumnHeader();
            this.clmBook = new System.Windows.Forms.ColumnHeader();            
            this.clmContentBookPageNo = new System.Windows.Forms.ColumnHeader();
            this.clmContentPageNo = new System.Windows.Forms.ColumnHeader();
            this.cmsCopyPaste = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmItCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.rtxtSearchResult = new System.Windows.Forms.RichTextBox();
            this.cmsCopyPaste.SuspendLayout();
            this.SuspendLayout();
            // 
            // spTextPan
            // 
            this.spTextPan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.spTextPan.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.spTextPan.Location = new System.Drawing.Point(0, 299);
            this.spTextPan.Name = "spTextPan";
            this.spTextPan.Size = new System.Drawing.Size(884, 4);
            this.spTextPan.TabIndex = 1;
            this.spTextPan.TabStop = false;
            // 
            // lstVSearchResult
            // 
            this.lstVSearchResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.lstVSearchResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstVSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmId,
            this.clmContentTopicText,
            this.clmBook,
            this.clmContentBookPageNo,
            this.clmContentPageNo});
            this.lstVSearchResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lstVSearchResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lstVSearchResult.ForeColor = System.Drawing.Color.Black;
            this.lstVSearchResult.FullRowSelect = true;
            this.lstVSearchResult.GridLines = true;
            this.lstVSearchResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstVSearchResult.Location = new System.Drawing.Point(0, 303);
            this.lstVSearchResult.Name = "lstVSearchResult";
            this.lstVSearchResult.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstVSearchResult.RightToLeftLayout = true;
            this.lstVSearchResult.Size = new System.Drawing.Size(884, 133);
            this.lstVSearchResult.TabIndex = 0;
            this.lstVSearchResult.UseCompatibleStateImageBehavior = false;
            this.lstVSearchResult.View = System.Windows.Forms.View.Details;
            this.lstVSearchResult.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstVSearchResult_ItemSelectionChanged);
            this.lstVSearchResult.DoubleClick+=new EventHandler(lstVSearchResult_DoubleClick);
            // 
            // clmId
            // 
            this.clmId.Text = "نمبرشمار";
            // 
            // clmContentTopicText
            // 
            this.clmContentTopicText.Text = "تلاش کا نتیجہ";
            this.clmContentTopicText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmContentTopicText.Width = 215;
            // 
            // clmBook
            // 
            this.clmBook.Text = "جلد نمبر";
            this.clmBook.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmBook.Width = 118;
            // 
            // clmContentBookPageNo
            // 
            this.clmContentBookPageNo.Text = "کتاب کا صفحہ نمبر(مطبوعہ رضا فاؤنڈیشن)";
            this.clmContentBookPageNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmContentBookPageNo.Width = 225;
            // 
            // clmContentPageNo
            // 
            this.clmContentPageNo.Text = "سوفٹ ويئر  کا صفحہ نمبر";
            this.clmContentPageNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmContentPageNo.Width = 159;
            // 
            // cmsCopyPaste
            // 
            this.cmsCopyPaste.BackColor = System.Drawing.Color.DarkGreen;
            this.cmsCopyPaste.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.TitleBG;
            this.cmsCopyPaste.BackgroundImageLayout = ImageLayout.Stretch;
            this.cmsCopyPaste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItCut,
            this.tsmItCopy,
            this.tsmItPaste,
            this.tsmItSeparator1,
            this.tsmItSelectAll});
            this.cmsCopyPaste.Name = "cmsCopyPaste";
            this.cmsCopyPaste.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsCopyPaste.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmsCopyPaste.Size = new System.Drawing.Size(165, 98);
            // 
            // tsmItCut
            // 
            this.tsmItCut.Enabled = false;
            this.tsmItCut.Name = "tsmItCut";
            this.tsmItCut.ShortcutKeyDisplayString = "Cu&t";
            this.tsmItCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.tsmItCut.Size = new System.Drawing.Size(164, 22);
            this.tsmItCut.Text = "Ctrl+X";
            // 
            // tsmItCopy
            // 
            this.tsmItCopy.ForeColor = System.Drawing.Color.White;
            this.tsmItCopy.Name = "tsmItCopy";
            this.tsmItCopy.ShortcutKeyDisplayString = "&Copy";
            this.tsmItCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.tsmItCopy.Size = new System.Drawing.Size(164, 22);
            this.tsmItCopy.Text = "Ctrl+C";
            this.tsmItCopy.Click += new System.EventHandler(this.tsmItSelectAll_Click);
            // 
            // tsmItPaste
            // 
            this.tsmItPaste.Enabled = false;
            this.tsmItPaste.ForeColor = System.Drawing.Color.White;
            this.tsmItPaste.Name = "tsmItPaste";
            this.tsmItPaste.ShortcutKeyDisplayString = "&Paste";
            this.tsmItPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.tsmItPaste.Size = new System.Drawing.Size(164, 22);
            this.tsmItPaste.Text = "Ctrl+V";
            // 
            // tsmItSeparator1
            // 
            this.tsmItSeparator1.Name = "tsmItSeparator1";
            this.tsmItSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // tsmItSelectAll
            // 
            this.tsmItSelectAll.ForeColor = System.Drawing.Color.White;
            this.tsmItSelectAll.Name = "tsmItSelectAll";
            this.tsmItSelectAll.ShortcutKeyDisplayString = "Select &All";
            this.tsmItSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.tsmItSelectAll.Size = new System.Drawing.Size(164, 22);
            this.tsmItSelectAll.Text = "Ctrl+A";
            this.tsmItSelectAll.Click += new System.EventHandler(this.tsmItSelectAll_Click);
            // 
            // rtxtSearchResult
            // 
            this.rtxtSearchResult.AutoWordSelection = true;
            this.rtxtSearchResult.BackColor = System.Drawing.Color.White;
            this.rtxtSearchResult.ContextMenuStrip = this.cmsCopyPaste;
            this.rtxtSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtSearchResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxtSearchResult.ForeColor = System.Drawing.Color.Black;
            this.rtxtSearchResult.Location = new System.Drawing.Point(0, 0);
            this.rtxtSearchResult.Name = "rtxtSearchResult";
            this.rtxtSearchResult.ReadOnly = true;
            this.rtxtSearchResult.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rtxtSearchResult.ShowSelectionMargin = true;
            this.rtxtSearchResult.Size = new System.Drawing.Size(884, 299);
            this.rtxtSearchResult.TabIndex = 5;
            this.rtxtSearchResult.Text = "";
            // 
            // frmBookSearchViewer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.ClientSize = new System.Drawing.Size(884, 436);
            this.Controls.Add(this.rtxtSearchResult);
            this.Controls.Add(this.spTextPan);
            this.Controls.Add(this.lstVSearchResult);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBookSearchViewer";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "Searh Result";
            this.Activated += new System.EventHandler(this.frmBookSearchViewer_Activated);
            this.Load += new System.EventHandler(this.frmBookSearchViewer_Load);
            this.cmsCopyPaste.ResumeLayout(false);
            this.ResumeLayout(false);
          
    }

        private void frmBookSearchViewer_Activated(object sender, EventArgs e)
        {
            // AccessibleDescription is the key into clsParameters.BookMenuItems, so nothing is
            // activated while it is unset.
            if (this.AccessibleDescription != null)
            {
                 frmMDI.GetInstance().
                     ActiveBookMenuItem((MenuItem)clsParameters.BookMenuItems[AccessibleDescription]);
            }
        }

        /// <summary>
        /// Serves both the Copy and Select All menu items and tells them apart by sender. Cut and
        /// Paste are disabled and have no handler.
        /// </summary>
        private void tsmItSelectAll_Click(object sender, EventArgs e)
        {
            if (sender.Equals(tsmItCopy))
            {
                rtxtSearchResult.Copy();
            }
            else if(sender.Equals(tsmItSelectAll))
            {
                rtxtSearchResult.SelectAll();
            }
        }

        private void frmBookSearchViewer_Load(object sender, EventArgs e)
        {
            // Replaces the designer font with the configured default font at 14 points.
            lstVSearchResult.Font = new System.Drawing.Font(clsParameters.DefaultFontName, 14F);
        }

        private void lstVSearchResult_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event also fires when an item is deselected, so the count check skips the case
            // with nothing selected.
            if (lstVSearchResult.SelectedItems.Count > 0)
            {
                FillTextArea(lstVSearchResult.SelectedItems[0]);
            }            
        }

        private void lstVSearchResult_DoubleClick(object sender, EventArgs e)
        {
            if (lstVSearchResult.SelectedItems.Count > 0)
            {
                ListViewItem Item = lstVSearchResult.SelectedItems[0];
                // Passes the text of sub-item 2, the item Name and sub-item 4, the software page
                // number. int.Parse throws if that text is not an integer.
                clsParameters.getObject().ShowfrmBookViewer(Item.SubItems[2].Text,
                    Item.Name, 
                    int.Parse(Item.SubItems[4].Text));
            }
        }

        #region Other Methods
        /// <summary>
        /// The first time an item Name is seen, clsParameters.DataBaseName is set to it before a
        /// new clsConnection is created and cached. Later selections reuse the cached connection by
        /// passing it to SelectOnePage.
        /// </summary>
        public void FillTextArea(ListViewItem item)
        {            
            if (!textTable.Contains(item.Name))
            {
                clsParameters.DataBaseName = item.Name;
                ObjclsConnection = new clsConnection();
                textTable.Add(item.Name,ObjclsConnection);
            }

            if (clsBookSearch == null)
            {
                // Built with the most recently created connection. Each query still passes the
                // item's own cached connection explicitly.
                clsBookSearch = new clsBookSearch(ObjclsConnection);
            }

            clsBookSearch.pContentPageNo = int.Parse(item.SubItems[4].Text);
            DataTable textData = clsBookSearch.SelectOnePage((clsConnection)textTable[item.Name],clsParameters.searchTopic);

            //call method of patent class to read the value for text area
            clsParameters.getObject().FillTextArea(textData, rtxtSearchResult);

            int searchTextLength = 0;
            int startIndex = 0;
            // For each non-blank term, Find searches from the start and then again from one
            // character past each match until it returns -1. Overlapping hits are therefore all
            // coloured. For example, "aa" in "aaa" matches at 0 and at 1.
            foreach (string txt in clsParameters.searchText)
            {

                if (txt.Trim().Length > 0)
                {
                    searchTextLength = txt.Length;
                    startIndex = rtxtSearchResult.Find(txt, RichTextBoxFinds.None);

                    while (startIndex >= 0)
                    {
                        rtxtSearchResult.SelectionStart = startIndex;
                        rtxtSearchResult.SelectionLength = searchTextLength;
                        rtxtSearchResult.SelectionColor = Color.White;
                        rtxtSearchResult.SelectionBackColor=Color.Green;
                        startIndex = rtxtSearchResult.Find(txt, startIndex + 1, RichTextBoxFinds.None);
                    }
                }
            }
        }
        #endregion
        internal Splitter spTextPan;
        public ListView lstVSearchResult;
        private ColumnHeader clmContentTopicText;
        private ColumnHeader clmContentBookPageNo;
        private ColumnHeader clmId;
        private ColumnHeader clmBook;
        private ColumnHeader clmContentPageNo;
        private ContextMenuStrip cmsCopyPaste;
        private ToolStripMenuItem tsmItCut;
        private ToolStripMenuItem tsmItCopy;
        private ToolStripMenuItem tsmItPaste;
        private ToolStripSeparator tsmItSeparator1;
        private ToolStripMenuItem tsmItSelectAll;
        public RichTextBox rtxtSearchResult;
        private IContainer components;

    }
}
