namespace FatawaeRazaviya.UserInterface
{
    partial class frmBooks
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);

            // Delete MenuItem from memory
            if (this.AccessibleDescription != null)
            {
                frmMDI.GetInstance().DeleteBookMenuItem((System.Windows.Forms.MenuItem)FatawaeRazaviya.BusinessFecade.Classes.clsParameters.BookMenuItems[this.AccessibleDescription]);
            }
            // Delete Form object
            ObjfrmBooks = null;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBooks));
            this.trvBooksView = new System.Windows.Forms.TreeView();
            this.imglstTreeView = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // trvBooksView
            // 
            this.trvBooksView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.trvBooksView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trvBooksView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvBooksView.Font = new System.Drawing.Font("Attari Font", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trvBooksView.ForeColor = System.Drawing.SystemColors.WindowText;
            this.trvBooksView.ImageIndex = 0;
            this.trvBooksView.ImageList = this.imglstTreeView;
            this.trvBooksView.Indent = 26;
            this.trvBooksView.ItemHeight = 26;
            this.trvBooksView.Location = new System.Drawing.Point(0, 0);
            this.trvBooksView.Name = "trvBooksView";
            this.trvBooksView.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.trvBooksView.RightToLeftLayout = true;
            this.trvBooksView.SelectedImageIndex = 1;
            this.trvBooksView.ShowNodeToolTips = true;
            this.trvBooksView.Size = new System.Drawing.Size(256, 335);
            this.trvBooksView.TabIndex = 0;
            this.trvBooksView.DoubleClick += new System.EventHandler(this.trvBooksView_DoubleClick);
            this.trvBooksView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.trvBooksView_KeyPress);
            // 
            // imglstTreeView
            // 
            this.imglstTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstTreeView.ImageStream")));
            this.imglstTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imglstTreeView.Images.SetKeyName(0, "book_close.ico");
            this.imglstTreeView.Images.SetKeyName(1, "book_open.ico");
            // 
            // frmBooks
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.ClientSize = new System.Drawing.Size(256, 335);
            this.Controls.Add(this.trvBooksView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBooks";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Open Book";
            this.Load += new System.EventHandler(this.frmBooks_Load);
            this.Activated += new System.EventHandler(this.frmBooks_Activated);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.TreeView trvBooksView;
        private System.Windows.Forms.ImageList imglstTreeView;


    }
}
