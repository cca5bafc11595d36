/*
 * The main MDI container window of the program. Main shows two modal start dialogs, runs a 64-bit
 * check that may open frmSoftwares as a dialog, and then runs the single frmMDI instance from
 * GetInstance. Nearly every menu item and toolbar button is wired to mItAddBook_Click, which tells
 * them apart by comparing sender and opens child windows through ShowMDIChildForm.
 * ShowMDIChildForm gives each newly shown child a numbered Window-menu entry, stored in
 * clsParameters.BookMenuItems and counted by clsParameters.mItBookCount. DeleteBookMenuItem and
 * ActiveBookMenuItem keep that numbering and the single "Checked" entry consistent, and
 * SetFontColor loads the stored fonts and colors into clsParameters when the form loads.
 */
using System;
using System.Windows.Forms;
using FatawaeRazaviya.BusinessFecade.Classes;
using System.Data;
using System.IO;
using FatawaeRazaviya.BusinessFecade;
using System.Drawing;

namespace FatawaeRazaviya.UserInterface
{
	/// <summary>
	/// Summary description for frmMDI.
	/// </summary>
	public class frmMDI : System.Windows.Forms.Form
	{
		#region Designer Generated Code
		/// <summary>
		/// Created once in the constructor and passed to every frmBooks, frmBookSearch,
		/// frmBookFontColor and clsBookFontColor this form creates, so they all share one
		/// connection object.
		/// </summary>
		private FatawaeRazaviya.BusinessFecade.Classes.clsConnection ObjclsConnection;
		/// <summary>
		/// The instance handed out by GetInstance. Dispose sets it back to null, so a later
		/// GetInstance call builds a new form instead of returning a disposed one.
		/// </summary>
		private static frmMDI ObjfrmMDI;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem mItExit;
		private System.Windows.Forms.MenuItem mItFile;
		private System.Windows.Forms.MenuItem mItHelp;
		private System.Windows.Forms.MenuItem mItHelpFile;
		private System.Windows.Forms.MenuItem mItAbout;
		private System.Windows.Forms.MenuItem mItOpenBook;
		private System.Windows.Forms.MenuItem mItSeparator;
		private System.Windows.Forms.MenuItem mItSearch;		
        private System.Windows.Forms.Button btnOpenBook;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.MenuItem mItSettings;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.MenuItem mItShortCuts;
        private System.Windows.Forms.MenuItem mItFirst;
        private System.Windows.Forms.MenuItem mItPrevious;
        private System.Windows.Forms.MenuItem mItNext;
        private System.Windows.Forms.MenuItem mItLast;
        private System.Windows.Forms.Label ttOpenBook;
        private System.Windows.Forms.Label ttSearch;
        private System.Windows.Forms.Label ttExit;
        private System.Windows.Forms.Label ttAbout;
        private System.Windows.Forms.Label ttHelp;
        private System.Windows.Forms.Label ttSettings;
        private System.Windows.Forms.MenuItem mItWindow;
        private System.Windows.Forms.MenuItem mItCloseAllBooks;
        private System.Windows.Forms.MenuItem mItSeparatorBooks;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblExit;
        private System.Windows.Forms.Label lblAbout;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Label lblOpenBook;
        private System.Windows.Forms.MenuItem mItEdit;
        private System.Windows.Forms.MenuItem mItCut;
        private System.Windows.Forms.MenuItem mItCopy;
        private System.Windows.Forms.MenuItem mItPaste;
        private System.Windows.Forms.MenuItem mItSelectAll;
        private System.Windows.Forms.MenuItem mItSeparatorEdit;
        private System.Windows.Forms.MenuItem mItSeparatorHelp;
        private System.Windows.Forms.MenuItem mItDBEngine;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Private, so instances come only from GetInstance. DataBaseName is assigned before
		/// clsConnection is constructed, so anything that reads it during that construction sees
		/// the category value.
		/// </summary>
		private frmMDI()
		{
			InitializeComponent();
            clsParameters.DataBaseName = clsParameters.DataBaseCategory;
            ObjclsConnection = new clsConnection();			
		}

		/// <summary>
		/// Creates the form on the first call and returns that same object on every later call,
		/// until Dispose clears it.
		/// </summary>
		public static frmMDI GetInstance()
		{
			if (ObjfrmMDI == null)
			{
				ObjfrmMDI = new frmMDI();
			}
			return ObjfrmMDI;
		}

		/// <summary>
		/// The static reference is cleared after base disposal, so the next GetInstance starts a
		/// fresh form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
			ObjfrmMDI = null;
		}

		/// <summary>
		/// Builds the menu bar, the top toolbar panel and the hover caption labels, which start
		/// hidden. Cut and Paste are disabled and have no handler. The Short Cuts submenu is
		/// hidden, and its First, Previous, Next and Last items carry Alt+arrow shortcuts. Almost
		/// every Click is routed to mItAddBook_Click. The Window menu's Popup goes to
		/// mItWindow_Popup, and the six buttons share one hover handler and one leave handler. The
		/// form is an MDI container that starts maximized.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMDI));
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.mItFile = new System.Windows.Forms.MenuItem();
            this.mItOpenBook = new System.Windows.Forms.MenuItem();
            this.mItSearch = new System.Windows.Forms.MenuItem();
            this.mItSettings = new System.Windows.Forms.MenuItem();
            this.mItSeparator = new System.Windows.Forms.MenuItem();
            this.mItExit = new System.Windows.Forms.MenuItem();
            this.mItEdit = new System.Windows.Forms.MenuItem();
            this.mItCut = new System.Windows.Forms.MenuItem();
            this.mItCopy = new System.Windows.Forms.MenuItem();
            this.mItPaste = new System.Windows.Forms.MenuItem();
            this.mItSeparatorEdit = new System.Windows.Forms.MenuItem();
            this.mItSelectAll = new System.Windows.Forms.MenuItem();
            this.mItHelp = new System.Windows.Forms.MenuItem();
            this.mItHelpFile = new System.Windows.Forms.MenuItem();
            this.mItAbout = new System.Windows.Forms.MenuItem();
            this.mItShortCuts = new System.Windows.Forms.MenuItem();
            this.mItFirst = new System.Windows.Forms.MenuItem();
            this.mItPrevious = new System.Windows.Forms.MenuItem();
            this.mItNext = new System.Windows.Forms.MenuItem();
            this.mItLast = new System.Windows.Forms.MenuItem();
            this.mItWindow = new System.Windows.Forms.MenuItem();
            this.mItCloseAllBooks = new System.Windows.Forms.MenuItem();
            this.mItSeparatorBooks = new System.Windows.Forms.MenuItem();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOpenBook = new System.Windows.Forms.Button();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblOpenBook = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            this.lblSettings = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblAbout = new System.Windows.Forms.Label();
            this.lblExit = new System.Windows.Forms.Label();
            this.ttOpenBook = new System.Windows.Forms.Label();
            this.ttSearch = new System.Windows.Forms.Label();
            this.ttExit = new System.Windows.Forms.Label();
            this.ttAbout = new System.Windows.Forms.Label();
            this.ttHelp = new System.Windows.Forms.Label();
            this.ttSettings = new System.Windows.Forms.Label();
            this.mItSeparatorHelp = new System.Windows.Forms.MenuItem();
            this.mItDBEngine = new System.Windows.Forms.MenuItem();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItFile,
            this.mItEdit,
            this.mItHelp,
            this.mItShortCuts,
            this.mItWindow});
            this.mainMenu.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // mItFile
            // 
            this.mItFile.Index = 0;
            this.mItFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItOpenBook,
            this.mItSearch,
            this.mItSettings,
            this.mItSeparator,
            this.mItExit});
            this.mItFile.Text = "&File";
            // 
            // mItOpenBook
            // 
            this.mItOpenBook.Index = 0;
            this.mItOpenBook.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.mItOpenBook.Text = "&Open Book ";
            this.mItOpenBook.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItSearch
            // 
            this.mItSearch.Index = 1;
            this.mItSearch.Shortcut = System.Windows.Forms.Shortcut.CtrlH;
            this.mItSearch.Text = "Searc&h  ";
            this.mItSearch.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItSettings
            // 
            this.mItSettings.Index = 2;
            this.mItSettings.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
            this.mItSettings.Text = "&Settings";
            this.mItSettings.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItSeparator
            // 
            this.mItSeparator.Index = 3;
            this.mItSeparator.Text = "-";
            // 
            // mItExit
            // 
            this.mItExit.Index = 4;
            this.mItExit.Text = "E&xit   ";
            this.mItExit.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItEdit
            // 
            this.mItEdit.Index = 1;
            this.mItEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItCut,
            this.mItCopy,
            this.mItPaste,
            this.mItSeparatorEdit,
            this.mItSelectAll});
            this.mItEdit.Text = "&Edit";
            // 
            // mItCut
            // 
            this.mItCut.Enabled = false;
            this.mItCut.Index = 0;
            this.mItCut.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.mItCut.Text = "Cu&t";
            // 
            // mItCopy
            // 
            this.mItCopy.Index = 1;
            this.mItCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.mItCopy.Text = "Cop&y";
            this.mItCopy.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItPaste
            // 
            this.mItPaste.Enabled = false;
            this.mItPaste.Index = 2;
            this.mItPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.mItPaste.Text = "&Paste";
            // 
            // mItSeparatorEdit
            // 
            this.mItSeparatorEdit.Index = 3;
            this.mItSeparatorEdit.Text = "-";
            // 
            // mItSelectAll
            // 
            this.mItSelectAll.Index = 4;
            this.mItSelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.mItSelectAll.Text = "Select &All";
            this.mItSelectAll.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItHelp
            // 
            this.mItHelp.Index = 2;
            this.mItHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItHelpFile,
            this.mItAbout,
            this.mItSeparatorHelp,
            this.mItDBEngine});
            this.mItHelp.Text = "&Help";
            // 
            // mItHelpFile
            // 
            this.mItHelpFile.Index = 0;
            this.mItHelpFile.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.mItHelpFile.Text = "&Help File ";
            this.mItHelpFile.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItAbout
            // 
            this.mItAbout.Index = 1;
            this.mItAbout.Text = "&About ";
            this.mItAbout.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItShortCuts
            // 
            this.mItShortCuts.Index = 3;
            this.mItShortCuts.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItFirst,
            this.mItPrevious,
            this.mItNext,
            this.mItLast});
            this.mItShortCuts.Text = "Short Cuts";
            this.mItShortCuts.Visible = false;
            // 
            // mItFirst
            // 
            this.mItFirst.Index = 0;
            this.mItFirst.Name = "mItFirst";
            this.mItFirst.Shortcut = System.Windows.Forms.Shortcut.AltUpArrow;
            this.mItFirst.Text = "First";
            this.mItFirst.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItPrevious
            // 
            this.mItPrevious.Index = 1;
            this.mItPrevious.Name = "mItPrevious";
            this.mItPrevious.Shortcut = System.Windows.Forms.Shortcut.AltLeftArrow;
            this.mItPrevious.Text = "Previous";
            this.mItPrevious.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItNext
            // 
            this.mItNext.Index = 2;
            this.mItNext.Name = "mItNext";
            this.mItNext.Shortcut = System.Windows.Forms.Shortcut.AltRightArrow;
            this.mItNext.Text = "Next ";
            this.mItNext.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItLast
            // 
            this.mItLast.Index = 3;
            this.mItLast.Name = "mItLast";
            this.mItLast.Shortcut = System.Windows.Forms.Shortcut.AltDownArrow;
            this.mItLast.Text = "Last";
            this.mItLast.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItWindow
            // 
            this.mItWindow.Index = 4;
            this.mItWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItCloseAllBooks,
            this.mItSeparatorBooks});
            this.mItWindow.Text = "&Window";
            this.mItWindow.Popup += new System.EventHandler(this.mItWindow_Popup);
            // 
            // mItCloseAllBooks
            // 
            this.mItCloseAllBooks.Index = 0;
            this.mItCloseAllBooks.Name = "mItCloseAllBooks";
            this.mItCloseAllBooks.Text = "C&lose All Books";
            this.mItCloseAllBooks.Click += new System.EventHandler(this.mItAddBook_Click);
            // 
            // mItSeparatorBooks
            // 
            this.mItSeparatorBooks.Index = 1;
            this.mItSeparatorBooks.Name = "mItSeparatorBooks";
            this.mItSeparatorBooks.Text = "-";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.Search;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Location = new System.Drawing.Point(632, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(48, 44);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.mItAddBook_Click);
            this.btnSearch.MouseLeave += new System.EventHandler(this.btnOpenBook_MouseLeave);
            this.btnSearch.MouseHover += new System.EventHandler(this.btnOpenBook_MouseHover);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.Settings;
            this.btnSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSettings.Location = new System.Drawing.Point(586, 0);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(48, 44);
            this.btnSettings.TabIndex = 2;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.mItAddBook_Click);
            this.btnSettings.MouseLeave += new System.EventHandler(this.btnOpenBook_MouseLeave);
            this.btnSettings.MouseHover += new System.EventHandler(this.btnOpenBook_MouseHover);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.Help;
            this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.Location = new System.Drawing.Point(538, 0);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(48, 44);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.mItAddBook_Click);
            this.btnHelp.MouseLeave += new System.EventHandler(this.btnOpenBook_MouseLeave);
            this.btnHelp.MouseHover += new System.EventHandler(this.btnOpenBook_MouseHover);
            // 
            // btnAbout
            // 
            this.btnAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbout.BackColor = System.Drawing.Color.Transparent;
            this.btnAbout.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.Abooutus;
            this.btnAbout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAbout.Location = new System.Drawing.Point(490, 0);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(48, 44);
            this.btnAbout.TabIndex = 4;
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.mItAddBook_Click);
            this.btnAbout.MouseLeave += new System.EventHandler(this.btnOpenBook_MouseLeave);
            this.btnAbout.MouseHover += new System.EventHandler(this.btnOpenBook_MouseHover);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.Exit;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Location = new System.Drawing.Point(444, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(48, 44);
            this.btnExit.TabIndex = 5;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.mItAddBook_Click);
            this.btnExit.MouseLeave += new System.EventHandler(this.btnOpenBook_MouseLeave);
            this.btnExit.MouseHover += new System.EventHandler(this.btnOpenBook_MouseHover);
            // 
            // btnOpenBook
            // 
            this.btnOpenBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenBook.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenBook.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.OpenBook;
            this.btnOpenBook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOpenBook.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOpenBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenBook.Location = new System.Drawing.Point(680, 0);
            this.btnOpenBook.Name = "btnOpenBook";
            this.btnOpenBook.Size = new System.Drawing.Size(48, 44);
            this.btnOpenBook.TabIndex = 0;
            this.btnOpenBook.UseVisualStyleBackColor = false;
            this.btnOpenBook.Click += new System.EventHandler(this.mItAddBook_Click);
            this.btnOpenBook.MouseLeave += new System.EventHandler(this.btnOpenBook_MouseLeave);
            this.btnOpenBook.MouseHover += new System.EventHandler(this.btnOpenBook_MouseHover);
            // 
            // pnlTop
            // 
            this.pnlTop.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.TitleBG;
            this.pnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.lblOpenBook);
            this.pnlTop.Controls.Add(this.btnExit);
            this.pnlTop.Controls.Add(this.lblSearch);
            this.pnlTop.Controls.Add(this.lblSettings);
            this.pnlTop.Controls.Add(this.btnOpenBook);
            this.pnlTop.Controls.Add(this.lblHelp);
            this.pnlTop.Controls.Add(this.lblAbout);
            this.pnlTop.Controls.Add(this.lblExit);
            this.pnlTop.Controls.Add(this.btnAbout);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.btnHelp);
            this.pnlTop.Controls.Add(this.btnSettings);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 59);
            this.pnlTop.TabIndex = 0;
            // 
            // lblOpenBook
            // 
            this.lblOpenBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpenBook.BackColor = System.Drawing.Color.DarkGreen;
            this.lblOpenBook.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenBook.ForeColor = System.Drawing.Color.White;
            this.lblOpenBook.Location = new System.Drawing.Point(680, 45);
            this.lblOpenBook.Name = "lblOpenBook";
            this.lblOpenBook.Size = new System.Drawing.Size(48, 13);
            this.lblOpenBook.TabIndex = 31;
            this.lblOpenBook.Text = "Open";
            this.lblOpenBook.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearch.BackColor = System.Drawing.Color.DarkGreen;
            this.lblSearch.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.ForeColor = System.Drawing.Color.White;
            this.lblSearch.Location = new System.Drawing.Point(632, 44);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(48, 13);
            this.lblSearch.TabIndex = 21;
            this.lblSearch.Text = "Search";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSettings
            // 
            this.lblSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSettings.BackColor = System.Drawing.Color.DarkGreen;
            this.lblSettings.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettings.ForeColor = System.Drawing.Color.White;
            this.lblSettings.Location = new System.Drawing.Point(590, 44);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(44, 14);
            this.lblSettings.TabIndex = 29;
            this.lblSettings.Text = "Settings";
            this.lblSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHelp
            // 
            this.lblHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHelp.BackColor = System.Drawing.Color.DarkGreen;
            this.lblHelp.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp.ForeColor = System.Drawing.Color.White;
            this.lblHelp.Location = new System.Drawing.Point(541, 45);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(48, 13);
            this.lblHelp.TabIndex = 27;
            this.lblHelp.Text = "Help";
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbout
            // 
            this.lblAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAbout.BackColor = System.Drawing.Color.DarkGreen;
            this.lblAbout.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbout.ForeColor = System.Drawing.Color.White;
            this.lblAbout.Location = new System.Drawing.Point(490, 45);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(48, 13);
            this.lblAbout.TabIndex = 26;
            this.lblAbout.Text = "About";
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblExit
            // 
            this.lblExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExit.BackColor = System.Drawing.Color.DarkGreen;
            this.lblExit.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExit.ForeColor = System.Drawing.Color.White;
            this.lblExit.Location = new System.Drawing.Point(444, 45);
            this.lblExit.Name = "lblExit";
            this.lblExit.Size = new System.Drawing.Size(46, 13);
            this.lblExit.TabIndex = 24;
            this.lblExit.Text = "Exit";
            this.lblExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ttOpenBook
            // 
            this.ttOpenBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ttOpenBook.AutoSize = true;
            this.ttOpenBook.BackColor = System.Drawing.Color.DarkGreen;
            this.ttOpenBook.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ttOpenBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttOpenBook.ForeColor = System.Drawing.Color.White;
            this.ttOpenBook.Location = new System.Drawing.Point(681, 58);
            this.ttOpenBook.Name = "ttOpenBook";
            this.ttOpenBook.Size = new System.Drawing.Size(92, 24);
            this.ttOpenBook.TabIndex = 7;
            this.ttOpenBook.Text = "کتاب کھولئے";
            this.ttOpenBook.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ttOpenBook.Visible = false;
            // 
            // ttSearch
            // 
            this.ttSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ttSearch.AutoSize = true;
            this.ttSearch.BackColor = System.Drawing.Color.DarkGreen;
            this.ttSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ttSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttSearch.ForeColor = System.Drawing.Color.White;
            this.ttSearch.Location = new System.Drawing.Point(643, 58);
            this.ttSearch.Name = "ttSearch";
            this.ttSearch.Size = new System.Drawing.Size(90, 24);
            this.ttSearch.TabIndex = 8;
            this.ttSearch.Text = "تلاش کیجئے";
            this.ttSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ttSearch.Visible = false;
            // 
            // ttExit
            // 
            this.ttExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ttExit.AutoSize = true;
            this.ttExit.BackColor = System.Drawing.Color.DarkGreen;
            this.ttExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ttExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttExit.ForeColor = System.Drawing.Color.White;
            this.ttExit.Location = new System.Drawing.Point(429, 59);
            this.ttExit.Name = "ttExit";
            this.ttExit.Size = new System.Drawing.Size(74, 24);
            this.ttExit.TabIndex = 9;
            this.ttExit.Text = "بند کیجئے";
            this.ttExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ttExit.Visible = false;
            // 
            // ttAbout
            // 
            this.ttAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ttAbout.AutoSize = true;
            this.ttAbout.BackColor = System.Drawing.Color.DarkGreen;
            this.ttAbout.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ttAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttAbout.ForeColor = System.Drawing.Color.White;
            this.ttAbout.Location = new System.Drawing.Point(497, 59);
            this.ttAbout.Name = "ttAbout";
            this.ttAbout.Size = new System.Drawing.Size(61, 24);
            this.ttAbout.TabIndex = 10;
            this.ttAbout.Text = "معلومات";
            this.ttAbout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ttAbout.Visible = false;
            // 
            // ttHelp
            // 
            this.ttHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ttHelp.AutoSize = true;
            this.ttHelp.BackColor = System.Drawing.Color.DarkGreen;
            this.ttHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ttHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttHelp.ForeColor = System.Drawing.Color.White;
            this.ttHelp.Location = new System.Drawing.Point(545, 59);
            this.ttHelp.Name = "ttHelp";
            this.ttHelp.Size = new System.Drawing.Size(29, 24);
            this.ttHelp.TabIndex = 11;
            this.ttHelp.Text = "مدد";
            this.ttHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ttHelp.Visible = false;
            // 
            // ttSettings
            // 
            this.ttSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ttSettings.AutoSize = true;
            this.ttSettings.BackColor = System.Drawing.Color.DarkGreen;
            this.ttSettings.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ttSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttSettings.ForeColor = System.Drawing.Color.White;
            this.ttSettings.Location = new System.Drawing.Point(593, 59);
            this.ttSettings.Name = "ttSettings";
            this.ttSettings.Size = new System.Drawing.Size(50, 24);
            this.ttSettings.TabIndex = 12;
            this.ttSettings.Text = "ترکیب";
            this.ttSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ttSettings.Visible = false;
            // 
            // mItSeparatorHelp
            // 
            this.mItSeparatorHelp.Index = 2;
            this.mItSeparatorHelp.Text = "-";
            // 
            // mItDBEngine
            // 
            this.mItDBEngine.Index = 3;
            this.mItDBEngine.Text = "&Install DataBase Engine";
            this.mItDBEngine.Click += new System.EventHandler(this.mItDBEngine_Click);
            // 
            // frmMDI
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.new_main;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(800, 417);
            this.Controls.Add(this.ttSettings);
            this.Controls.Add(this.ttHelp);
            this.Controls.Add(this.ttAbout);
            this.Controls.Add(this.ttExit);
            this.Controls.Add(this.ttSearch);
            this.Controls.Add(this.ttOpenBook);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.mainMenu;
            this.Name = "frmMDI";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فتاوی رضویہ سوفٹ ویئر ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMDI_Load);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Each ShowDialog blocks until its window closes, so the start screen, frmpashlafz and
            // any frmSoftwares dialog from the 64-bit check appear one after another before the
            // main window.
            frmBookStartScreen ObjStartForm = new frmBookStartScreen();
            ObjStartForm.ShowDialog();
            frmpashlafz ObjPashloFaz = new frmpashlafz();
            ObjPashloFaz.ShowDialog();            
            CheckFor64BitOS();
            // Runs the message loop on the singleton; closing this form ends Application.Run and
            // so the program.
            Application.Run(GetInstance());
		}
        /// <summary>
        /// Applies the stored font and color settings when the main window first loads.
        /// </summary>
        private void frmMDI_Load(object sender, EventArgs e)
        {

            SetFontColor();
            
        }
        #region  Images
        /// <summary>
        /// One handler serves all six toolbar buttons; it matches sender against each button and
        /// shows that button's caption label below the toolbar. A sender matching no button changes
        /// nothing.
        /// </summary>
        private void btnOpenBook_MouseHover(object sender, EventArgs e)
        {
            if (sender.Equals(btnOpenBook))
            {
                ttOpenBook.Visible = true;
            }
            else if (sender.Equals(btnSearch))
            {
                ttSearch.Visible = true;
            }
            else if (sender.Equals(btnSettings))
            {
                ttSettings.Visible = true;
            }
            else if (sender.Equals(btnHelp))
            {
                ttHelp.Visible = true;
            }
            else if (sender.Equals(btnAbout))
            {
                ttAbout.Visible = true;
            }
            else if (sender.Equals(btnExit))
            {
                ttExit.Visible = true;
            }
        }

        /// <summary>
        /// The mirror of the hover handler: hides the caption label of whichever button the pointer
        /// left.
        /// </summary>
        private void btnOpenBook_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(btnOpenBook))
            {
                ttOpenBook.Visible = false;
            }
            else if (sender.Equals(btnSearch))
            {
                ttSearch.Visible = false;
            }
            else if (sender.Equals(btnSettings))
            {
                ttSettings.Visible = false;
            }
            else if (sender.Equals(btnHelp))
            {
                ttHelp.Visible = false;
            }
            else if (sender.Equals(btnAbout))
            {
                ttAbout.Visible = false;
            }
            else if (sender.Equals(btnExit))
            {
                ttExit.Visible = false;
            }
        }        
        #endregion
        /// <summary>
        /// Sets EnginFromMenu before showing frmSoftwares as a child. ShowMDIChildForm keeps this
        /// form in Normal state rather than maximizing it.
        /// </summary>
        private void mItDBEngine_Click(object sender, EventArgs e)
        {
            clsParameters.EnginFromMenu = true;
            this.ShowMDIChildForm(frmSoftwares.GetInstance());
        }
        /// <summary>
        /// Later matches in the remapping loop overwrite earlier ones, so two items with the same
        /// Text resolve to the last one scanned. The numbered Window entries differ by their
        /// number, so each copy maps back to its own entry and Tag.
        /// </summary>
        private void mItAddBook_Click(object sender, EventArgs e)
        {            
            // Under Mono a maximized child shows a copy of this menu whose items keep only their
            // Text, so a copy's click stands for the item of the same Text.
            foreach (MenuItem mItTop in this.mainMenu.MenuItems)
                foreach (MenuItem mItem in mItTop.MenuItems)
                    if (sender is MenuItem && mItem.Text.Equals(((MenuItem)sender).Text)) sender = mItem;
            // Each branch accepts either the menu item or its toolbar button. The forms come from
            // their GetInstance methods, so repeated clicks reuse one window.
            if (sender.Equals(mItOpenBook) || sender.Equals(btnOpenBook))
            {
                this.ShowMDIChildForm(frmBooks.GetInstance(ObjclsConnection));
            }
            else if (sender.Equals(mItSearch) || sender.Equals(btnSearch))
            {
                this.ShowMDIChildForm(frmBookSearch.GetInstance(ObjclsConnection));
            }
            else if (sender.Equals(mItSettings) || sender.Equals(btnSettings))
            {
                this.ShowMDIChildForm(frmBookFontColor.GetInstance(ObjclsConnection));
            }
            else if (sender.Equals(mItHelpFile) || sender.Equals(btnHelp))
            {
                // Opens the compiled help file from the Help folder under the program's startup
                // path.
                Help.ShowHelp(this, Application.StartupPath + "/Help/help.chm");
            }
            else if (sender.Equals(mItAbout) || sender.Equals(btnAbout))
            {
                // Shown modally rather than as an MDI child, so it never gets a Window-menu entry.
                frmAbout.GetInstance().ShowDialog();
            }
            else if (sender.Equals(mItExit) || sender.Equals(btnExit))
            {
                // The window closes only on Yes; because this is the main form, closing it ends
                // the application.
                if ((MessageBox.Show("Are You Sure To Close Software? \n کیاآپ واقعی سوفٹ ویئر کو بندکرناچاہ رہےھیں؟", "Exit Application", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    this.Close();
                }
            }
            else if (sender.Equals(mItCopy))
            {
                // The cast to frmBookViewer is reached only after the Name check. With no active
                // child, or another kind of child, nothing happens.
                if (this.ActiveMdiChild != null && this.ActiveMdiChild.Name.Equals("frmBookViewer"))
                {
                    ((frmBookViewer)this.ActiveMdiChild).rtxtPanWriter.Copy();
                }
            }
            else if (sender.Equals(mItSelectAll))
            {
                // Focus is given to the text box before SelectAll, so the selection is made in the
                // control that then has input.
                if (this.ActiveMdiChild != null && this.ActiveMdiChild.Name.Equals("frmBookViewer"))
                {
                    ((frmBookViewer)this.ActiveMdiChild).rtxtPanWriter.Focus();
                    ((frmBookViewer)this.ActiveMdiChild).rtxtPanWriter.SelectAll();
                }
            }
            else if (sender.Equals(mItCloseAllBooks))
            {
                // MdiChildren returns an array, so closing forms inside the loop does not change
                // what is being iterated.
                foreach (Form x in this.MdiChildren)
                {
                    x.Close();
                }
            }
            else 
                if (((MenuItem)sender).Name.IndexOf("mnIBook") == 0)
                {
                // Tag holds the child form stored by ShowMDIChildForm. The utility windows are
                // only brought forward, while any other form is maximized and activated.
                if (((Form)((MenuItem)sender).Tag).Equals(frmBooks.GetInstance(ObjclsConnection)) || ((Form)((MenuItem)sender).Tag).Equals(frmBookFontColor.GetInstance(ObjclsConnection)) || ((Form)((MenuItem)sender).Tag).Equals(frmSoftwares.GetInstance()))
                {
                    ((Form)((MenuItem)sender).Tag).BringToFront();
                }
                else
                {
                    ((Form)((MenuItem)sender).Tag).WindowState = FormWindowState.Maximized;
                    ((Form)((MenuItem)sender).Tag).Activate();
                }

               
            }
                else if (sender.Equals(mItFirst))
                {
                    // Page codes passed to the viewer: 0 for first, 1 for previous, 2 for next and
                    // 3 for last.
                    this.GoToPageNo(0);
                }
            else if (sender.Equals(mItPrevious))
            {
                this.GoToPageNo(1);
            }
            else if (sender.Equals(mItNext))
            {
                this.GoToPageNo(2);
            }
            else if (sender.Equals(mItLast))
            {
                this.GoToPageNo(3);
            }
            
        }

        /// <summary>
        /// Under Mono a maximized child shows a copy of this menu, made when it was maximized, so
        /// the copy's Window list is brought up to date as it opens.
        /// </summary>
        private void mItWindow_Popup(object sender, EventArgs e)
        {
            // Popup on the real Window menu does nothing. Only a copy is rebuilt, from clones of
            // the current real entries.
            if (!sender.Equals(mItWindow))
            {
                ((MenuItem)sender).MenuItems.Clear();
                // The copy is cleared first so its entries do not pile up across repeated
                // openings.
                foreach (MenuItem mItem in this.mItWindow.MenuItems)
                {
                    ((MenuItem)sender).MenuItems.Add(mItem.CloneMenu());
                }
            }
        }

        #region Check For 64 Bit OS
        /// <summary>
        /// Check For 64 Bit OS
        /// </summary>
        private static void CheckFor64BitOS()
        {
            // A missing file or non-numeric content throws, and the catch then opens the same
            // dialog. For example, content "0" or "" opens frmSoftwares, "1" does not, and "abc"
            // fails in Convert.ToInt32 and opens it through the catch. On a 32-bit system nothing
            // is read or shown.
            try
            {
                if (clsCheckOperatingSystem.Is64BitOperatingSystem)
                {
                    // The path is the application path joined directly to the constant, with no
                    // separator added here.
                    string ReadContent = File.ReadAllText(clsParameters.ApplicationPath + clsParameters.ACE_FILE_PATH);
                    if (ReadContent.Trim().Length <= 0 || Convert.ToInt32(ReadContent.Trim()) <= 0)
                    {
                        frmSoftwares.GetInstance().ShowDialog();
                    }
                }
            }
            catch
            {
                frmSoftwares.GetInstance().ShowDialog();
            }
        }
        #endregion

        #region ShowMDIChildForm
        /// <summary>
        /// ShowMDIChildForm
        /// </summary>
        public void ShowMDIChildForm(Form ChildForm)
        {
            // MdiParent is set before Show, so the form opens inside this window rather than as a
            // top-level window. Any exception in this method is reported in a message box.
            try
            {                
                    ChildForm.MdiParent = this;
                    ChildForm.Show();                
                // frmBooks, frmBookFontColor and frmSoftwares stay in Normal state; every other
                // child is maximized. The dispatcher's Window-entry branch makes the same
                // three-way split.
                if(ChildForm.Equals(frmBooks.GetInstance(ObjclsConnection)) || ChildForm.Equals(frmBookFontColor.GetInstance(ObjclsConnection)) || ChildForm.Equals(frmSoftwares.GetInstance()))
                {
                    ChildForm.WindowState = FormWindowState.Normal;
                }
                else
                {
                    ChildForm.WindowState = FormWindowState.Maximized;
                }
                ChildForm.BringToFront();
                // AccessibleName "Added" marks a form that already has a Window entry, so showing
                // the same singleton again only brings it forward and does not add a second entry.
                if (ChildForm.AccessibleName == null || !ChildForm.AccessibleName.Equals("Added"))
                {
                    clsParameters.mItBookCount = clsParameters.mItBookCount + 1;
                    // Text has the form "&N" plus four spaces plus the window title;
                    // DeleteBookMenuItem finds those four spaces to renumber. For example, the
                    // third entry for a form titled "Books" reads "&3    Books" and gets the key
                    // "mnIBook" + form name + "3".
                    MenuItem mItem = new MenuItem("&" + clsParameters.mItBookCount + "    " + ChildForm.Text, new EventHandler(this.mItAddBook_Click));
                    mItem.Name = "mnIBook" +ChildForm.Name +clsParameters.mItBookCount;
                    // While the generated key is already taken, by an entry that kept its key when
                    // it was renumbered, the key is rebuilt with the next number. The counter
                    // itself stays the number of entries.
                    int keyNo = clsParameters.mItBookCount;
                    while (clsParameters.BookMenuItems.Contains(mItem.Name))
                    {
                        keyNo = keyNo + 1;
                        mItem.Name = "mnIBook" + ChildForm.Name + keyNo;
                    }
                    // The dispatcher reads Tag to find the form when the entry is clicked.
                    mItem.Tag = ChildForm;
                    // The new entry becomes the checked one, and the previously checked entry is
                    // cleared.
                    this.ActiveBookMenuItem(mItem);
                    ChildForm.AccessibleName = "Added";
                    // The form keeps its entry's key, since the key can differ from the displayed
                    // number.
                    ChildForm.AccessibleDescription = mItem.Name;
                    // The key loop above makes the name unique before it is added to the shared
                    // table.
                    clsParameters.BookMenuItems.Add(mItem.Name, mItem);
                    this.mItWindow.MenuItems.Add(mItem);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        /// <summary>
        /// Acts only on an entry still in the Window menu. It removes the entry and its key, lowers
        /// the count, and renumbers the remaining book entries 1 to count in menu order, keeping
        /// each entry's text after the four spaces. Example: with entries 1, 2 and 3, deleting 2
        /// leaves a count of 2, and the old 3 is relabelled "&amp;2" while its Name still ends in
        /// 3.
        /// </summary>
        public void DeleteBookMenuItem(MenuItem mItem)
        {
            if (this.mItWindow.MenuItems.Contains(mItem))
            {
                this.mItWindow.MenuItems.Remove(mItem);
                clsParameters.BookMenuItems.Remove(mItem.Name);
                clsParameters.mItBookCount = clsParameters.mItBookCount - 1;
                int x = 1;
                foreach (MenuItem mItem1 in this.mItWindow.MenuItems)
                {
                    // Non-book items, such as Close All Books and the separator, fail the
                    // "mnIBook" prefix test and keep their text.
                    if (x <= clsParameters.mItBookCount && mItem1.Name.IndexOf("mnIBook") == 0)
                    {
                        mItem1.Text = "&" + x++ + mItem1.Text.Substring(mItem1.Text.IndexOf("    "));
                    }
                }
            }
        }

        /// <summary>
        /// BookMenuItems holds the checked entry under the key "Checked", which cannot collide with
        /// book keys because those begin with "mnIBook". The old entry is unchecked and removed
        /// before the new one is added, so at most one entry is held under that key.
        /// </summary>
        public void ActiveBookMenuItem(MenuItem mItem)
        {
            if (clsParameters.BookMenuItems["Checked"] != null)
            {
                ((MenuItem)clsParameters.BookMenuItems["Checked"]).Checked = false;
                clsParameters.BookMenuItems.Remove("Checked");
            }
            mItem.Checked = true;
            clsParameters.BookMenuItems.Add("Checked", mItem);
        }
        /// <summary>
        /// Forwards the page code to the active viewer; with no active frmBookViewer the request is
        /// ignored.
        /// </summary>
        private void GoToPageNo(int pageType)
        {
            if (this.ActiveMdiChild != null && this.ActiveMdiChild.Name.Equals("frmBookViewer"))
            {
                ((frmBookViewer)this.ActiveMdiChild).GoToPageNo(pageType);
            }
        }

        /// <summary>
        /// Custom settings are used only when the first settings row exists and its DEFAULT_FONT
        /// flag is false. Otherwise every color and font falls back to its clsParameters default.
        /// The open viewers are then reloaded so the change appears immediately.
        /// </summary>
        public void SetFontColor()
        {
            clsBookFontColor ObjclsBookFontColor = new clsBookFontColor(ObjclsConnection);
            
            DataTable dt = ObjclsBookFontColor.SelectFontColor();

            if (dt.Rows.Count > 0 && dt.Rows[0][clsTables.DEFAULT_FONT] != null && (!(bool)dt.Rows[0][clsTables.DEFAULT_FONT]))
            {
                DataRow dr = dt.Rows[0];
                // Turns each stored text value into a Color, for example a color name such as
                // "Red".
                ColorConverter converter = new ColorConverter();
                #region set Font Colors
                // An empty stored value means that category keeps its default color. Each of the
                // six categories is decided separately.
                if (dr[clsTables.ARABIC_COLOR] != null && dr[clsTables.ARABIC_COLOR].ToString().Length > 0)
                {
                    clsParameters.ArabicColor = (Color)converter.ConvertFrom(dr[clsTables.ARABIC_COLOR]);
                }
                else
                {
                    clsParameters.ArabicColor = clsParameters.DefaultArabicColor;
                }

                if (dr[clsTables.URDU_COLOR] != null && dr[clsTables.URDU_COLOR].ToString().Length > 0)
                {
                    clsParameters.UrduColor = (Color)converter.ConvertFrom(dr[clsTables.URDU_COLOR]);
                }
                else
                {
                    clsParameters.UrduColor = clsParameters.DefaultUrduColor;
                }

                if (dr[clsTables.TAKHREEJ_COLOR] != null && dr[clsTables.TAKHREEJ_COLOR].ToString().Length > 0)
                {
                    clsParameters.TakhreejColor = (Color)converter.ConvertFrom(dr[clsTables.TAKHREEJ_COLOR]);
                }
                else
                {
                    clsParameters.TakhreejColor = clsParameters.DefaultTakhreejColor;
                }

                if (dr[clsTables.HASHIYA_COLOR] != null && dr[clsTables.HASHIYA_COLOR].ToString().Length > 0)
                {
                    clsParameters.HashiyaColor = (Color)converter.ConvertFrom(dr[clsTables.HASHIYA_COLOR]);
                }
                else
                {
                    clsParameters.HashiyaColor = clsParameters.DefaultHashiyaColor;
                }

                if (dr[clsTables.HEADING_COLOR] != null && dr[clsTables.HEADING_COLOR].ToString().Length > 0)
                {
                    clsParameters.HeadingColor = (Color)converter.ConvertFrom(dr[clsTables.HEADING_COLOR]);
                }
                else
                {
                    clsParameters.HeadingColor = clsParameters.DefaultHeadingColor;
                }

                if (dr[clsTables.QURAAN_COLOR] != null && dr[clsTables.QURAAN_COLOR].ToString().Length > 0)
                {
                    clsParameters.QuraanColor = (Color)converter.ConvertFrom(dr[clsTables.QURAAN_COLOR]);
                }
                else
                {
                    clsParameters.QuraanColor = clsParameters.DefaultQuraanColor;
                }
                #endregion
                #region set Font Names
                // A custom font needs its name, style and size all non-empty; if any one is
                // missing, the whole default font is used. For example, name X, size "14" and
                // style "Bold" give X at 14 points, bold. The size is parsed with float.Parse
                // under the current culture.
                if (dr[clsTables.ARABIC_FONT] != null && dr[clsTables.ARABIC_FONT].ToString().Length > 0 && dr[clsTables.ARABIC_FONT_STYLE] != null && dr[clsTables.ARABIC_FONT_STYLE].ToString().Length > 0 && dr[clsTables.ARABIC_FONT_SIZE] != null && dr[clsTables.ARABIC_FONT_SIZE].ToString().Length > 0)
                {
                    clsParameters.ArabicFont = new Font(dr[clsTables.ARABIC_FONT].ToString(), float.Parse(dr[clsTables.ARABIC_FONT_SIZE].ToString()), GetFontStyle(dr[clsTables.ARABIC_FONT_STYLE].ToString()));
                }
                else
                {
                    clsParameters.ArabicFont = clsParameters.DefaultArabicFont;
                }

                if (dr[clsTables.URDU_FONT] != null && dr[clsTables.URDU_FONT].ToString().Length > 0 && dr[clsTables.URDU_FONT_STYLE] != null && dr[clsTables.URDU_FONT_STYLE].ToString().Length > 0 && dr[clsTables.URDU_FONT_SIZE] != null && dr[clsTables.URDU_FONT_SIZE].ToString().Length > 0)
                {
                    clsParameters.UrduFont = new Font(dr[clsTables.URDU_FONT].ToString(), float.Parse(dr[clsTables.URDU_FONT_SIZE].ToString()), GetFontStyle(dr[clsTables.URDU_FONT_STYLE].ToString()));
                }
                else
                {
                    clsParameters.UrduFont = clsParameters.DefaultUrduFont;
                }

                if (dr[clsTables.TAKHREEJ_FONT] != null && dr[clsTables.TAKHREEJ_FONT].ToString().Length > 0 && dr[clsTables.TAKHREEJ_FONT_STYLE] != null && dr[clsTables.TAKHREEJ_FONT_STYLE].ToString().Length > 0 && dr[clsTables.TAKHREEJ_FONT_SIZE] != null && dr[clsTables.TAKHREEJ_FONT_SIZE].ToString().Length > 0)
                {
                    clsParameters.TakhreejFont = new Font(dr[clsTables.TAKHREEJ_FONT].ToString(), float.Parse(dr[clsTables.TAKHREEJ_FONT_SIZE].ToString()), GetFontStyle(dr[clsTables.TAKHREEJ_FONT_STYLE].ToString()));
                }
                else
                {
                    clsParameters.TakhreejFont = clsParameters.DefaultTakhreejFont;
                }

                if (dr[clsTables.HASHIYA_FONT] != null && dr[clsTables.HASHIYA_FONT].ToString().Length > 0 && dr[clsTables.HASHIYA_FONT_STYLE] != null && dr[clsTables.HASHIYA_FONT_STYLE].ToString().Length > 0 && dr[clsTables.HASHIYA_FONT_SIZE] != null && dr[clsTables.HASHIYA_FONT_SIZE].ToString().Length > 0)
                {
                    clsParameters.HashiyaFont = new Font(dr[clsTables.HASHIYA_FONT].ToString(), float.Parse(dr[clsTables.HASHIYA_FONT_SIZE].ToString()), GetFontStyle(dr[clsTables.HASHIYA_FONT_STYLE].ToString()));
                }
                else
                {
                    clsParameters.HashiyaFont = clsParameters.DefaultHashiyaFont;
                }

                if (dr[clsTables.HEADING_FONT] != null && dr[clsTables.HEADING_FONT].ToString().Length > 0 && dr[clsTables.HEADING_FONT_STYLE] != null && dr[clsTables.HEADING_FONT_STYLE].ToString().Length > 0 && dr[clsTables.HEADING_FONT_SIZE] != null && dr[clsTables.HEADING_FONT_SIZE].ToString().Length > 0)
                {
                    clsParameters.HeadingFont = new Font(dr[clsTables.HEADING_FONT].ToString(), float.Parse(dr[clsTables.HEADING_FONT_SIZE].ToString()), GetFontStyle(dr[clsTables.HEADING_FONT_STYLE].ToString()));
                }
                else
                {
                    clsParameters.HeadingFont = clsParameters.DefaultHeadingFont;
                }

                if (dr[clsTables.QURAAN_FONT] != null && dr[clsTables.QURAAN_FONT].ToString().Length > 0 && dr[clsTables.QURAAN_FONT_STYLE] != null && dr[clsTables.QURAAN_FONT_STYLE].ToString().Length > 0 && dr[clsTables.QURAAN_FONT_SIZE] != null && dr[clsTables.QURAAN_FONT_SIZE].ToString().Length > 0)
                {
                    clsParameters.QuraanFont = new Font(dr[clsTables.QURAAN_FONT].ToString(), float.Parse(dr[clsTables.QURAAN_FONT_SIZE].ToString()), GetFontStyle(dr[clsTables.QURAAN_FONT_STYLE].ToString()));
                }
                else
                {
                    clsParameters.QuraanFont = clsParameters.DefaultQuraanFont;
                }
                #endregion
            }
            else
            {
                clsParameters.ArabicColor = clsParameters.DefaultArabicColor;
                clsParameters.UrduColor = clsParameters.DefaultUrduColor;
                clsParameters.TakhreejColor = clsParameters.DefaultTakhreejColor;
                clsParameters.HashiyaColor = clsParameters.DefaultHashiyaColor;
                clsParameters.HeadingColor = clsParameters.DefaultHeadingColor;
                clsParameters.QuraanColor = clsParameters.DefaultQuraanColor;

                clsParameters.ArabicFont = clsParameters.DefaultArabicFont;
                clsParameters.UrduFont = clsParameters.DefaultUrduFont;
                clsParameters.TakhreejFont = clsParameters.DefaultTakhreejFont;
                clsParameters.HashiyaFont = clsParameters.DefaultHashiyaFont;
                clsParameters.HeadingFont = clsParameters.DefaultHeadingFont;
                clsParameters.QuraanFont = clsParameters.DefaultQuraanFont;
            }
            // Only children named frmBookViewer are reloaded; other child windows are left as they
            // are.
            foreach (Form xForm in this.MdiChildren)
            {
                if (xForm.Name.Equals("frmBookViewer"))
                {
                    ((frmBookViewer)xForm).ReloadTextPanArea();
                }
            }
        }

        /// <summary>
        /// Maps an exact, case-sensitive style name to a single FontStyle. Any other text, such as
        /// "bold" or a combined "Bold, Italic", falls through and returns Regular.
        /// </summary>
        private FontStyle GetFontStyle(string fontStyle)
        {
            FontStyle fontStyles = FontStyle.Regular;
            switch (fontStyle)
            {
                case "Bold":
                    fontStyles = FontStyle.Bold;
                    break;
                case "Italic":
                    fontStyles = FontStyle.Italic;
                    break;
                case "Regular":
                    fontStyles = FontStyle.Regular;
                    break;
                case "Strikeout":
                    fontStyles = FontStyle.Strikeout;
                    break;
                case "Underline":
                    fontStyles = FontStyle.Underline;
                    break;
            }
            return fontStyles;
        }
	}
}
