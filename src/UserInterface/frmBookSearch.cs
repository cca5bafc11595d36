/*
 * A search window: on load it fills a category list, shows the books of the first category as
 * checkable items, and reloads the books whenever a category is selected. Search needs at least
 * one checked book and text in at least one of five boxes, then runs clsBookSearch.SearchData once
 * per checked book. Each book gets its own new clsConnection, and each distinct book and page
 * becomes one row in the single frmBookSearchViewer. Content or Text mode is kept in the shared
 * clsParameters.searchTopic, which is set on load and whenever the Content radio button changes.
 * Only one instance of the form exists, handed out by GetInstance and cleared again in Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using FatawaeRazaviya.BusinessFecade;
using FatawaeRazaviya.BusinessFecade.Classes;

namespace FatawaeRazaviya.UserInterface
{
    public class frmBookSearch : Form
    {
        #region Declaration

        /// <summary>
        /// The one shared form; null until the first GetInstance call and again after Dispose.
        /// </summary>
        static frmBookSearch ObjfrmBookSearch = null;
        /// <summary>
        /// Set by the first GetInstance call and used on Load to build the business objects; Search
        /// overwrites it with each checked book's new connection, so afterwards it holds the last
        /// book's.
        /// </summary>
        static clsConnection ObjclsConnection = null;

        Hashtable contentText = new Hashtable();
        clsBookSearch clsBookSearch;
        clsBookCategory clsBookCategory;
        clsBook clsBook;

        #endregion

        #region Constructor

        private frmBookSearch()
        {
            InitializeComponent();
        }

        #endregion

        #region Utility Function

        /// <summary>
        /// Returns the existing form when there is one, so Obj is stored only when a new form is
        /// created and is ignored on every later call until the form is disposed.
        /// </summary>
        public static frmBookSearch GetInstance(clsConnection Obj)
        {
            if (ObjfrmBookSearch == null)
            {
                ObjfrmBookSearch = new frmBookSearch();
                ObjclsConnection = Obj;
            }
            return ObjfrmBookSearch;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // The menu item is looked up in clsParameters.BookMenuItems under this form's
            // AccessibleDescription, the same key used on Activated.
            frmMDI.GetInstance().DeleteBookMenuItem((MenuItem)clsParameters.BookMenuItems[AccessibleDescription]);
            // Clearing the static makes the next GetInstance build a new form instead of handing
            // back this disposed one.
            ObjfrmBookSearch = null;
        }

        # region Windows Form Designer generated code

        private System.Windows.Forms.ListView lstVBooks;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Panel pnlSearchArea;
        private System.Windows.Forms.TextBox txtSearch2;
        private System.Windows.Forms.TextBox txtSearch3;
        private System.Windows.Forms.TextBox txtSearch1;
        private System.Windows.Forms.TextBox txtSearch4;
        internal System.Windows.Forms.Splitter spBooks;
        private System.Windows.Forms.ListView lstVCategory;
        private System.Windows.Forms.RadioButton rdbTopic;
        private System.Windows.Forms.RadioButton rdbText;
        private System.Windows.Forms.CheckBox ckbSelectAll;
        private System.Windows.Forms.Panel pnlBooks;
        private System.Windows.Forms.Label lblSearchEnglish;
        private System.Windows.Forms.Label ttContent;
        private System.Windows.Forms.Label ttText;
        private System.Windows.Forms.Label ttSearch;
        private System.Windows.Forms.Label lblAllSearch;
        private System.Windows.Forms.Label lblHelpSearch;
        private System.Windows.Forms.PictureBox pbSearchHelp;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// lstVBooks has check boxes, which Search reads; lstVCategory and spBooks start hidden,
        /// and pbSearchHelp stays hidden until the help label is hovered.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBookSearch));
            this.lstVBooks = new System.Windows.Forms.ListView();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.pnlSearchArea = new System.Windows.Forms.Panel();
            this.lblHelpSearch = new System.Windows.Forms.Label();
            this.ttSearch = new System.Windows.Forms.Label();
            this.lblSearchEnglish = new System.Windows.Forms.Label();
            this.ttText = new System.Windows.Forms.Label();
            this.rdbTopic = new System.Windows.Forms.RadioButton();
            this.rdbText = new System.Windows.Forms.RadioButton();
            this.txtSearch4 = new System.Windows.Forms.TextBox();
            this.txtSearch2 = new System.Windows.Forms.TextBox();
            this.txtSearch3 = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch1 = new System.Windows.Forms.TextBox();
            this.ttContent = new System.Windows.Forms.Label();
            this.spBooks = new System.Windows.Forms.Splitter();
            this.lstVCategory = new System.Windows.Forms.ListView();
            this.ckbSelectAll = new System.Windows.Forms.CheckBox();
            this.pnlBooks = new System.Windows.Forms.Panel();
            this.lblAllSearch = new System.Windows.Forms.Label();
            this.pbSearchHelp = new System.Windows.Forms.PictureBox();
            this.pnlSearchArea.SuspendLayout();
            this.pnlBooks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearchHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // lstVBooks
            // 
            this.lstVBooks.CheckBoxes = true;
            this.lstVBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstVBooks.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lstVBooks.FullRowSelect = true;
            this.lstVBooks.GridLines = true;
            listViewGroup1.Header = "ListViewGroup";
            listViewGroup1.Name = "listViewGroup1";
            this.lstVBooks.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1});
            this.lstVBooks.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstVBooks.Location = new System.Drawing.Point(0, 31);
            this.lstVBooks.Name = "lstVBooks";
            this.lstVBooks.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstVBooks.RightToLeftLayout = true;
            this.lstVBooks.Size = new System.Drawing.Size(276, 566);
            this.lstVBooks.TabIndex = 3;
            this.lstVBooks.UseCompatibleStateImageBehavior = false;
            this.lstVBooks.View = System.Windows.Forms.View.List;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Location = new System.Drawing.Point(8, 87);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSearch.Size = new System.Drawing.Size(224, 26);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblSearch.Location = new System.Drawing.Point(44, 49);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(193, 35);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "تلاش کرنے کے لئے الفاظ یہاں لکھئے";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSearchArea
            // 
            this.pnlSearchArea.BackColor = System.Drawing.Color.FromArgb(160, 200, 160);
            this.pnlSearchArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSearchArea.Controls.Add(this.lblHelpSearch);
            this.pnlSearchArea.Controls.Add(this.ttSearch);
            this.pnlSearchArea.Controls.Add(this.lblSearchEnglish);
            this.pnlSearchArea.Controls.Add(this.ttText);
            this.pnlSearchArea.Controls.Add(this.rdbTopic);
            this.pnlSearchArea.Controls.Add(this.rdbText);
            this.pnlSearchArea.Controls.Add(this.txtSearch);
            this.pnlSearchArea.Controls.Add(this.lblSearch);
            this.pnlSearchArea.Controls.Add(this.txtSearch4);
            this.pnlSearchArea.Controls.Add(this.txtSearch2);
            this.pnlSearchArea.Controls.Add(this.txtSearch3);
            this.pnlSearchArea.Controls.Add(this.btnSearch);
            this.pnlSearchArea.Controls.Add(this.txtSearch1);
            this.pnlSearchArea.Controls.Add(this.ttContent);
            this.pnlSearchArea.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSearchArea.Location = new System.Drawing.Point(502, 0);
            this.pnlSearchArea.Name = "pnlSearchArea";
            this.pnlSearchArea.Size = new System.Drawing.Size(240, 597);
            this.pnlSearchArea.TabIndex = 0;
            // 
            // lblHelpSearch
            // 
            this.lblHelpSearch.AutoSize = true;
            this.lblHelpSearch.BackColor = System.Drawing.Color.Green;
            this.lblHelpSearch.Cursor = System.Windows.Forms.Cursors.Help;
            this.lblHelpSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelpSearch.ForeColor = System.Drawing.Color.Gold;
            this.lblHelpSearch.Location = new System.Drawing.Point(65, 391);
            this.lblHelpSearch.Name = "lblHelpSearch";
            this.lblHelpSearch.Size = new System.Drawing.Size(153, 30);
            this.lblHelpSearch.TabIndex = 13;
            this.lblHelpSearch.Text = "تلاش کا طریقہ";
            this.lblHelpSearch.MouseLeave += new System.EventHandler(this.lblHelpSearch_MouseLeave);
            this.lblHelpSearch.MouseHover += new System.EventHandler(this.lblHelpSearch_MouseHover);
            // 
            // ttSearch
            // 
            this.ttSearch.AutoSize = true;
            this.ttSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttSearch.Location = new System.Drawing.Point(126, 336);
            this.ttSearch.Name = "ttSearch";
            this.ttSearch.Size = new System.Drawing.Size(66, 33);
            this.ttSearch.TabIndex = 12;
            this.ttSearch.Text = "تلاش";
            // 
            // lblSearchEnglish
            // 
            this.lblSearchEnglish.AutoSize = true;
            this.lblSearchEnglish.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchEnglish.Location = new System.Drawing.Point(2, 28);
            this.lblSearchEnglish.Name = "lblSearchEnglish";
            this.lblSearchEnglish.Size = new System.Drawing.Size(211, 21);
            this.lblSearchEnglish.TabIndex = 11;
            this.lblSearchEnglish.Text = "Enter Text here For Search";
            // 
            // ttText
            // 
            this.ttText.AutoSize = true;
            this.ttText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttText.Location = new System.Drawing.Point(146, 297);
            this.ttText.Name = "ttText";
            this.ttText.Size = new System.Drawing.Size(40, 24);
            this.ttText.TabIndex = 9;
            this.ttText.Text = "کتاب";
            this.ttText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdbTopic
            // 
            this.rdbTopic.AutoSize = true;
            this.rdbTopic.Checked = true;
            this.rdbTopic.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbTopic.Location = new System.Drawing.Point(11, 272);
            this.rdbTopic.Name = "rdbTopic";
            this.rdbTopic.Size = new System.Drawing.Size(93, 28);
            this.rdbTopic.TabIndex = 6;
            this.rdbTopic.TabStop = true;
            this.rdbTopic.Text = "Content";
            this.rdbTopic.UseVisualStyleBackColor = true;
            this.rdbTopic.CheckedChanged += new System.EventHandler(this.rdbTopic_CheckedChanged);
            // 
            // rdbText
            // 
            this.rdbText.AutoSize = true;
            this.rdbText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbText.Location = new System.Drawing.Point(126, 272);
            this.rdbText.Name = "rdbText";
            this.rdbText.Size = new System.Drawing.Size(65, 28);
            this.rdbText.TabIndex = 7;
            this.rdbText.TabStop = true;
            this.rdbText.Text = "Text";
            this.rdbText.UseVisualStyleBackColor = true;
            // 
            // txtSearch4
            // 
            this.txtSearch4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch4.Location = new System.Drawing.Point(8, 223);
            this.txtSearch4.Name = "txtSearch4";
            this.txtSearch4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSearch4.Size = new System.Drawing.Size(224, 26);
            this.txtSearch4.TabIndex = 5;
            this.txtSearch4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // txtSearch2
            // 
            this.txtSearch2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch2.Location = new System.Drawing.Point(8, 155);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSearch2.Size = new System.Drawing.Size(224, 26);
            this.txtSearch2.TabIndex = 3;
            this.txtSearch2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // txtSearch3
            // 
            this.txtSearch3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch3.Location = new System.Drawing.Point(8, 189);
            this.txtSearch3.Name = "txtSearch3";
            this.txtSearch3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSearch3.Size = new System.Drawing.Size(224, 26);
            this.txtSearch3.TabIndex = 4;
            this.txtSearch3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.SearchText;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSearch.Location = new System.Drawing.Point(24, 341);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(102, 35);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch1
            // 
            this.txtSearch1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch1.Location = new System.Drawing.Point(8, 121);
            this.txtSearch1.Name = "txtSearch1";
            this.txtSearch1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSearch1.Size = new System.Drawing.Size(224, 26);
            this.txtSearch1.TabIndex = 2;
            this.txtSearch1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // ttContent
            // 
            this.ttContent.AutoSize = true;
            this.ttContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttContent.Location = new System.Drawing.Point(39, 297);
            this.ttContent.Name = "ttContent";
            this.ttContent.Size = new System.Drawing.Size(49, 24);
            this.ttContent.TabIndex = 10;
            this.ttContent.Text = "فہرس";
            this.ttContent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // spBooks
            // 
            this.spBooks.BackColor = System.Drawing.Color.FromArgb(160, 200, 160);
            this.spBooks.Dock = System.Windows.Forms.DockStyle.Right;
            this.spBooks.Location = new System.Drawing.Point(276, 0);
            this.spBooks.Name = "spBooks";
            this.spBooks.Size = new System.Drawing.Size(4, 597);
            this.spBooks.TabIndex = 2;
            this.spBooks.TabStop = false;
            this.spBooks.Visible = false;
            // 
            // lstVCategory
            // 
            this.lstVCategory.Dock = System.Windows.Forms.DockStyle.Right;
            this.lstVCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lstVCategory.FullRowSelect = true;
            this.lstVCategory.GridLines = true;
            listViewGroup2.Header = "ListViewGroup";
            listViewGroup2.Name = "listViewGroup1";
            this.lstVCategory.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup2});
            this.lstVCategory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstVCategory.Location = new System.Drawing.Point(280, 0);
            this.lstVCategory.Name = "lstVCategory";
            this.lstVCategory.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstVCategory.RightToLeftLayout = true;
            this.lstVCategory.Size = new System.Drawing.Size(222, 597);
            this.lstVCategory.TabIndex = 1;
            this.lstVCategory.UseCompatibleStateImageBehavior = false;
            this.lstVCategory.View = System.Windows.Forms.View.List;
            this.lstVCategory.Visible = false;
            this.lstVCategory.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstVCategory_ItemSelectionChanged);
            // 
            // ckbSelectAll
            // 
            this.ckbSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ckbSelectAll.AutoSize = true;
            this.ckbSelectAll.Location = new System.Drawing.Point(12, 8);
            this.ckbSelectAll.Name = "ckbSelectAll";
            this.ckbSelectAll.Size = new System.Drawing.Size(70, 17);
            this.ckbSelectAll.TabIndex = 5;
            this.ckbSelectAll.Text = "Select All";
            this.ckbSelectAll.UseVisualStyleBackColor = true;
            this.ckbSelectAll.CheckedChanged += new System.EventHandler(this.ckbSelectAll_CheckedChanged);
            // 
            // pnlBooks
            // 
            this.pnlBooks.BackColor = System.Drawing.Color.FromArgb(160, 200, 160);
            this.pnlBooks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBooks.Controls.Add(this.lblAllSearch);
            this.pnlBooks.Controls.Add(this.ckbSelectAll);
            this.pnlBooks.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBooks.Location = new System.Drawing.Point(0, 0);
            this.pnlBooks.Name = "pnlBooks";
            this.pnlBooks.Size = new System.Drawing.Size(276, 31);
            this.pnlBooks.TabIndex = 6;
            // 
            // lblAllSearch
            // 
            this.lblAllSearch.AutoSize = true;
            this.lblAllSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllSearch.Location = new System.Drawing.Point(85, 4);
            this.lblAllSearch.Name = "lblAllSearch";
            this.lblAllSearch.Size = new System.Drawing.Size(109, 16);
            this.lblAllSearch.TabIndex = 6;
            this.lblAllSearch.Text = "تمام جلدوں میں تلاش";
            // 
            // pbSearchHelp
            // 
            this.pbSearchHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pbSearchHelp.BackColor = System.Drawing.Color.FromArgb(160, 200, 160);
            this.pbSearchHelp.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.searchhelptext;
            this.pbSearchHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbSearchHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSearchHelp.Location = new System.Drawing.Point(286, 392);
            this.pbSearchHelp.Name = "pbSearchHelp";
            this.pbSearchHelp.Size = new System.Drawing.Size(294, 146);
            this.pbSearchHelp.TabIndex = 15;
            this.pbSearchHelp.TabStop = false;
            this.pbSearchHelp.Visible = false;
            // 
            // frmBookSearch
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(202, 230, 151);
            this.ClientSize = new System.Drawing.Size(742, 597);
            this.Controls.Add(this.pbSearchHelp);
            this.Controls.Add(this.lstVBooks);
            this.Controls.Add(this.pnlBooks);
            this.Controls.Add(this.spBooks);
            this.Controls.Add(this.lstVCategory);
            this.Controls.Add(this.pnlSearchArea);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBookSearch";
            this.Text = "Search";
            this.Activated += new System.EventHandler(this.frmBookSearch_Activated);
            this.Load += new System.EventHandler(this.frmBookSearch_Load);
            this.pnlSearchArea.ResumeLayout(false);
            this.pnlSearchArea.PerformLayout();
            this.pnlBooks.ResumeLayout(false);
            this.pnlBooks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearchHelp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Event Handler

        private void frmBookSearch_Activated(object sender, EventArgs e)
        {
            if (AccessibleDescription != null)
            {
                // Marks this form's menu item as the active one in the MDI parent; skipped while
                // AccessibleDescription is unset.
                frmMDI.GetInstance().ActiveBookMenuItem((MenuItem)clsParameters.BookMenuItems[AccessibleDescription]);
            }
        }

        private void frmBookSearch_Load(object sender, EventArgs e)
        {
            #region Font Setting

            txtSearch.Font = new System.Drawing.Font(clsParameters.NafeesWebNaskh, 12);
            txtSearch1.Font = new System.Drawing.Font(clsParameters.NafeesWebNaskh, 12);
            txtSearch2.Font = new System.Drawing.Font(clsParameters.NafeesWebNaskh, 12);
            txtSearch3.Font = new System.Drawing.Font(clsParameters.NafeesWebNaskh, 12);
            lstVCategory.Font = new System.Drawing.Font(clsParameters.DefaultFontName, 12);
            lstVBooks.Font = new System.Drawing.Font(clsParameters.DefaultFontName, 12);
            lblAllSearch.Font = new System.Drawing.Font(clsParameters.DefaultFontName, 12);
            lblSearch.Font = new System.Drawing.Font(clsParameters.DefaultFontName, 14);
            ttText.Font = new System.Drawing.Font(clsParameters.DefaultFontName, 12);
            ttContent.Font = new System.Drawing.Font(clsParameters.DefaultFontName, 12);
            ttSearch.Font = new System.Drawing.Font(clsParameters.DefaultFontName, 20);
            lblHelpSearch.Font = new System.Drawing.Font(clsParameters.DefaultFontName, 20);

            #endregion

            #region Creation of Objects

            // A new form starts in Content mode, whatever an earlier one was left in.
            clsParameters.searchTopic = rdbTopic.Checked;
            // These objects share the connection given to GetInstance and must exist before
            // LoadBooks and Search use them.
            clsBook = new clsBook(ObjclsConnection);
            clsBookCategory = new clsBookCategory(ObjclsConnection);
            clsBookSearch = new clsBookSearch(ObjclsConnection);

            #endregion

            #region Fill Category

            // Each category item keeps its id as a string in Tag, which LoadBooks callers parse
            // back with int.Parse.
            DataTable Dt = clsBookCategory.SelectCategory();
            foreach (DataRow Dr in Dt.Rows)
            {
                //Add Category in List
                ListViewItem Lvi = new ListViewItem();
                Lvi.Text = Dr[clsTables.CATEGORY_NAME].ToString();
                Lvi.Tag = Dr[clsTables.CATEGORY_ID].ToString();
                Lvi.ToolTipText = Dr[clsTables.CATEGORY_DESC].ToString();
                lstVCategory.Items.Add(Lvi);
            }

            // Only the first category's books are loaded at start; with no categories the book
            // list stays empty.
            if (lstVCategory.Items.Count > 0)
            {
                LoadBooks(int.Parse(lstVCategory.Items[0].Tag.ToString()));
            }

            #endregion
        }

        private void lstVCategory_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event fires on deselection too, so the count check skips the moment when nothing
            // is selected.
            if (lstVCategory.SelectedItems.Count > 0)
            {
                LoadBooks(int.Parse(lstVCategory.SelectedItems[0].Tag.ToString()));
                // Newly loaded books start unchecked, so Select All is cleared to match them.
                ckbSelectAll.Checked = false;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void rdbTopic_CheckedChanged(object sender, EventArgs e)
        {
            clsParameters.searchTopic = rdbTopic.Checked;
        }

        private void ckbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the Select All state to every book currently listed, replacing any checks
            // made by hand.
            foreach (ListViewItem lvi in lstVBooks.Items)
            {
                lvi.Checked = ckbSelectAll.Checked;
            }
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter; all five search boxes share this handler.
            if (e.KeyChar == 13)
            {
                Search();
            }
        }

        private void lblHelpSearch_MouseHover(object sender, EventArgs e)
        {
            pbSearchHelp.Visible = true;
        }

        private void lblHelpSearch_MouseLeave(object sender, EventArgs e)
        {
            pbSearchHelp.Visible = false;
        }

        #endregion

        private void Search()
        {
            // Book choice is checked before text, so with neither given only the book message
            // appears.
            if (lstVBooks.CheckedItems.Count <= 0)
            {
                MessageBox.Show("Please select at least one book.");
                return;
            }

            #region Validation

            if (txtSearch.Text.Trim().Length <= 0 &&
                txtSearch1.Text.Trim().Length <= 0 &&
                txtSearch2.Text.Trim().Length <= 0 &&
                txtSearch3.Text.Trim().Length <= 0 &&
                txtSearch4.Text.Trim().Length <= 0)
            {
                MessageBox.Show("Please Enter Text for Searching.");
                return;
            }
            
            #endregion

            Cursor.Current = Cursors.WaitCursor;

            int TextLength = 0;
            // Index 0 holds txtSearch and 1 to 4 hold txtSearch1 to txtSearch4, stored untrimmed.
            clsParameters.searchText = new string[5] {txtSearch.Text, txtSearch1.Text, txtSearch2.Text, 
                                                        txtSearch3.Text, txtSearch4.Text};
            #region passing Search text

            clsBookSearch.pSearchText = txtSearch.Text;
            clsBookSearch.pSearchText1 = txtSearch1.Text;
            clsBookSearch.pSearchText2 = txtSearch2.Text;
            clsBookSearch.pSearchText3 = txtSearch3.Text;
            clsBookSearch.pSearchText4 = txtSearch4.Text;

            #endregion

            frmBookSearchViewer ObjfrmBookSearchViewer = frmBookSearchViewer.GetInstance();
            // The viewer is a single shared window, so clearing its list drops the previous
            // search's results.
            ObjfrmBookSearchViewer.lstVSearchResult.Items.Clear();
            // Holds one key per book and page for this search only.
            Hashtable ObjHashTable = new Hashtable();
            DataTable Dt = null;

            foreach (ListViewItem item in lstVBooks.CheckedItems)
            {
                // Each book's file name, kept in its item Name by LoadBooks, is put into
                // clsParameters.DataBaseName just before that book's new connection is made.
                clsParameters.DataBaseName = item.Name;

                ObjclsConnection = new clsConnection();
                Dt = clsBookSearch.SearchData(ObjclsConnection, clsParameters.searchTopic);

                if (Dt.Rows.Count > 0)
                {
                    //Add Search Results in List
                    foreach (DataRow Dr in Dt.Rows)
                    {
                        // The key is the book file name, "|" and the page number, so each page of a
                        // book is listed once. For example, "vol1" and page 12 give "vol1|12".
                        if (!ObjHashTable.Contains(item.Name + "|" + Dr[clsTables.CONTENTTEXT_PAGENO]))
                        {
                            ListViewItem lvi = new ListViewItem();
                            // The row number continues across books: if the first book gives 3
                            // rows, the second book's first row is numbered 4.
                            lvi.Text = Convert.ToString(ObjfrmBookSearchViewer.lstVSearchResult.Items.Count + 1);
                            // Content mode shows the topic text; Text mode shows at most the first
                            // 50 characters, so a 120-character text shows 50 and a 30-character
                            // one shows all 30.
                            if (rdbTopic.Checked)
                            {
                                lvi.SubItems.Add(Dr[clsTables.CONTENTTOPIC_TEXT].ToString());
                            }
                            else
                            {
                                TextLength = Dr[clsTables.CONTENTTEXT_DESC].ToString().Length;
                                if (TextLength >= 50)
                                {
                                    TextLength = 50;
                                }
                                lvi.SubItems.Add(Dr[clsTables.CONTENTTEXT_DESC].ToString().Substring(0, TextLength));
                            }
                            // Columns after the number are the shown text, book name, book page
                            // number and page number.
                            lvi.SubItems.Add(item.Text);
                            lvi.SubItems.Add(Dr[clsTables.CONTENTTOPICTEXT_BOOKPAGENO].ToString());
                            lvi.SubItems.Add(Dr[clsTables.CONTENTTEXT_PAGENO].ToString());
                            // The row keeps the book's file name so the viewer can tell which book
                            // it came from.
                            lvi.Name = item.Name;

                            // Only the key is ever checked; the value is not read here.
                            ObjHashTable.Add(item.Name + "|" + Dr[clsTables.CONTENTTEXT_PAGENO].ToString(), item.Name);

                            ObjfrmBookSearchViewer.lstVSearchResult.Items.Add(lvi);
                        }
                    }
                }
            }

            //Show ObjfrmBookSearchViewer
            // Shown before its text is filled: under Mono a text box drops the colours given to
            // its text before the window exists.
            frmMDI.GetInstance().ShowMDIChildForm(ObjfrmBookSearchViewer);

            // With no results the viewer's text area is cleared; otherwise it opens on the first
            // row.
            if (ObjfrmBookSearchViewer.lstVSearchResult.Items.Count <= 0)
            {
                ObjfrmBookSearchViewer.rtxtSearchResult.Clear();
            }
            else
            {
                ObjfrmBookSearchViewer.FillTextArea(ObjfrmBookSearchViewer.lstVSearchResult.Items[0]);
            }

            // The wait cursor is only set after both validation checks, so an early return leaves
            // the cursor as it was.
            Cursor.Current = Cursors.Default;
        }

        private void LoadBooks(int categoryId)
        {
            #region passing category id

            // The category id must be set before SelectBooks, which reads the books for that id.
            clsBook.pCategoryId = categoryId;

            #endregion

            #region Fill Books

            DataTable Dt = clsBook.SelectBooks();
            // ListView.Clear removes the old items and columns, and the checks with them, before
            // the new books are added.
            lstVBooks.Clear();

            foreach (DataRow Dr in Dt.Rows)
            {
                //Add Book in List
                ListViewItem Lvi = new ListViewItem();
                Lvi.Text = Dr[clsTables.BOOK_NAME].ToString();
                // Tag holds the book id; Name holds the file name that Search uses as the database
                // name.
                Lvi.Tag = Dr[clsTables.BOOK_ID].ToString();
                Lvi.ToolTipText = Dr[clsTables.BOOK_DESC].ToString();
                Lvi.Name = Dr[clsTables.BOOK_FILE_NAME].ToString();
                lstVBooks.Items.Add(Lvi);
            }

            #endregion
        }
    }
}
