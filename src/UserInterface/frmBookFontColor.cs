/*
 * Edits the colour, font, style and size of six kinds of book text and stores them as one settings
 * row. GetInstance keeps a single form and remembers the connection. Load builds a
 * clsBookFontColor on that connection and fills each kind's four boxes from the saved row, or from
 * clsParameters where a value is missing. It also primes the object's colour properties with the
 * saved colours. Save copies the boxes into that object, replaces the stored row, asks frmMDI to
 * apply the settings and closes. Dispose clears the single instance and removes this window's
 * Window-menu entry if it has one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FatawaeRazaviya.BusinessFecade;
using FatawaeRazaviya.BusinessFecade.Classes;

namespace FatawaeRazaviya.UserInterface
{
    /// <summary>
    /// Sets the colour, font, style and size of each kind of text. The constructor stays light,
    /// because frmMDI calls GetInstance only to compare forms; the settings are read in Load.
    /// </summary>
    public class frmBookFontColor : Form
    {
        private static frmBookFontColor ObjfrmBookFontColor;
        private static clsConnection ObjclsConnection;
        private clsBookFontColor ObjclsBookFontColor;

        /// <summary>
        /// The five names that frmMDI.GetFontStyle maps.
        /// </summary>
        private static readonly string[] FontStyles = { "Regular", "Bold", "Italic", "Strikeout", "Underline" };
        /// <summary>
        /// All four arrays list the six kinds in one order: Arabic, Urdu, Takhreej, Hashiya,
        /// Heading, Quraan. Index i is the same grid row in every array, in the codes table of
        /// Load, in loadedColors and in ChosenColor(i).
        /// </summary>
        private ComboBox[] colorBoxes;
        private ComboBox[] fontBoxes;
        private ComboBox[] styleBoxes;
        private NumericUpDown[] sizeBoxes;
        /// <summary>
        /// The colour each box showed on load; one still shown on Save was not chosen.
        /// </summary>
        private string[] loadedColors = new string[6];

        private frmBookFontColor()
        {
            InitializeComponent();
            colorBoxes = new ComboBox[] { cmbArabicColor, cmbUrduColor, cmbTakhreejColor, cmbHashiyaColor, cmbHeadingColor, cmbQuraanColor };
            fontBoxes = new ComboBox[] { cmbArabicFont, cmbUrduFont, cmbTakhreejFont, cmbHashiyaFont, cmbHeadingFont, cmbQuraanFont };
            styleBoxes = new ComboBox[] { cmbArabicFontStyle, cmbUrduFontStyle, cmbTakhreejFontStyle, cmbHashiyaFontStyle, cmbHeadingFontStyle, cmbQuraanFontStyle };
            sizeBoxes = new NumericUpDown[] { nudArabicFontSize, nudUrduFontSize, nudTakhreejFontSize, nudHashiyaFontSize, nudHeadingFontSize, nudQuraanFontSize };
        }

        /// <summary>
        /// The connection is taken only when the form is created.
        /// </summary>
        public static frmBookFontColor GetInstance(clsConnection Obj)
        {
            if (ObjfrmBookFontColor == null)
            {
                ObjfrmBookFontColor = new frmBookFontColor();
                // The connection is static so that Load, which runs later when the form is shown,
                // can build its clsBookFontColor on it.
                ObjclsConnection = Obj;
            }
            return ObjfrmBookFontColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // AccessibleDescription is used as the key of this window's entry in
            // clsParameters.BookMenuItems; a window without a key has no entry to remove.
            if (this.AccessibleDescription != null)
            {
                frmMDI.GetInstance().DeleteBookMenuItem((MenuItem)clsParameters.BookMenuItems[this.AccessibleDescription]);
            }
            // Without this, GetInstance would keep returning the disposed form; the next call
            // makes a new form and takes the connection again.
            ObjfrmBookFontColor = null;
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label lblArabic;
        private System.Windows.Forms.ComboBox cmbArabicColor;
        private System.Windows.Forms.ComboBox cmbArabicFont;
        private System.Windows.Forms.ComboBox cmbArabicFontStyle;
        private System.Windows.Forms.NumericUpDown nudArabicFontSize;
        private System.Windows.Forms.Label lblUrdu;
        private System.Windows.Forms.ComboBox cmbUrduColor;
        private System.Windows.Forms.ComboBox cmbUrduFont;
        private System.Windows.Forms.ComboBox cmbUrduFontStyle;
        private System.Windows.Forms.NumericUpDown nudUrduFontSize;
        private System.Windows.Forms.Label lblTakhreej;
        private System.Windows.Forms.ComboBox cmbTakhreejColor;
        private System.Windows.Forms.ComboBox cmbTakhreejFont;
        private System.Windows.Forms.ComboBox cmbTakhreejFontStyle;
        private System.Windows.Forms.NumericUpDown nudTakhreejFontSize;
        private System.Windows.Forms.Label lblHashiya;
        private System.Windows.Forms.ComboBox cmbHashiyaColor;
        private System.Windows.Forms.ComboBox cmbHashiyaFont;
        private System.Windows.Forms.ComboBox cmbHashiyaFontStyle;
        private System.Windows.Forms.NumericUpDown nudHashiyaFontSize;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.ComboBox cmbHeadingColor;
        private System.Windows.Forms.ComboBox cmbHeadingFont;
        private System.Windows.Forms.ComboBox cmbHeadingFontStyle;
        private System.Windows.Forms.NumericUpDown nudHeadingFontSize;
        private System.Windows.Forms.Label lblQuraan;
        private System.Windows.Forms.ComboBox cmbQuraanColor;
        private System.Windows.Forms.ComboBox cmbQuraanFont;
        private System.Windows.Forms.ComboBox cmbQuraanFontStyle;
        private System.Windows.Forms.NumericUpDown nudQuraanFontSize;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.Label lblFontStyle;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.CheckBox ckbDefaultFont;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblArabic = new System.Windows.Forms.Label();
            this.cmbArabicColor = new System.Windows.Forms.ComboBox();
            this.cmbArabicFont = new System.Windows.Forms.ComboBox();
            this.cmbArabicFontStyle = new System.Windows.Forms.ComboBox();
            this.nudArabicFontSize = new System.Windows.Forms.NumericUpDown();
            this.lblUrdu = new System.Windows.Forms.Label();
            this.cmbUrduColor = new System.Windows.Forms.ComboBox();
            this.cmbUrduFont = new System.Windows.Forms.ComboBox();
            this.cmbUrduFontStyle = new System.Windows.Forms.ComboBox();
            this.nudUrduFontSize = new System.Windows.Forms.NumericUpDown();
            this.lblTakhreej = new System.Windows.Forms.Label();
            this.cmbTakhreejColor = new System.Windows.Forms.ComboBox();
            this.cmbTakhreejFont = new System.Windows.Forms.ComboBox();
            this.cmbTakhreejFontStyle = new System.Windows.Forms.ComboBox();
            this.nudTakhreejFontSize = new System.Windows.Forms.NumericUpDown();
            this.lblHashiya = new System.Windows.Forms.Label();
            this.cmbHashiyaColor = new System.Windows.Forms.ComboBox();
            this.cmbHashiyaFont = new System.Windows.Forms.ComboBox();
            this.cmbHashiyaFontStyle = new System.Windows.Forms.ComboBox();
            this.nudHashiyaFontSize = new System.Windows.Forms.NumericUpDown();
            this.lblHeading = new System.Windows.Forms.Label();
            this.cmbHeadingColor = new System.Windows.Forms.ComboBox();
            this.cmbHeadingFont = new System.Windows.Forms.ComboBox();
            this.cmbHeadingFontStyle = new System.Windows.Forms.ComboBox();
            this.nudHeadingFontSize = new System.Windows.Forms.NumericUpDown();
            this.lblQuraan = new System.Windows.Forms.Label();
            this.cmbQuraanColor = new System.Windows.Forms.ComboBox();
            this.cmbQuraanFont = new System.Windows.Forms.ComboBox();
            this.cmbQuraanFontStyle = new System.Windows.Forms.ComboBox();
            this.nudQuraanFontSize = new System.Windows.Forms.NumericUpDown();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.lblFontStyle = new System.Windows.Forms.Label();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.ckbDefaultFont = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblArabic
            // 
            this.lblArabic.Location = new System.Drawing.Point(10, 43);
            this.lblArabic.Name = "lblArabic";
            this.lblArabic.Size = new System.Drawing.Size(120, 20);
            this.lblArabic.Text = "Arabic عربی";
            // 
            // cmbArabicColor
            // 
            this.cmbArabicColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArabicColor.Location = new System.Drawing.Point(135, 40);
            this.cmbArabicColor.Name = "cmbArabicColor";
            this.cmbArabicColor.Size = new System.Drawing.Size(140, 21);
            this.cmbArabicColor.TabIndex = 0;
            // 
            // cmbArabicFont
            // 
            this.cmbArabicFont.Location = new System.Drawing.Point(280, 40);
            this.cmbArabicFont.Name = "cmbArabicFont";
            this.cmbArabicFont.Size = new System.Drawing.Size(200, 21);
            this.cmbArabicFont.TabIndex = 1;
            // 
            // cmbArabicFontStyle
            // 
            this.cmbArabicFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArabicFontStyle.Location = new System.Drawing.Point(485, 40);
            this.cmbArabicFontStyle.Name = "cmbArabicFontStyle";
            this.cmbArabicFontStyle.Size = new System.Drawing.Size(100, 21);
            this.cmbArabicFontStyle.TabIndex = 2;
            // 
            // nudArabicFontSize
            // 
            this.nudArabicFontSize.Location = new System.Drawing.Point(590, 40);
            this.nudArabicFontSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.nudArabicFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudArabicFontSize.Name = "nudArabicFontSize";
            this.nudArabicFontSize.Size = new System.Drawing.Size(60, 21);
            this.nudArabicFontSize.TabIndex = 3;
            this.nudArabicFontSize.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // lblUrdu
            // 
            this.lblUrdu.Location = new System.Drawing.Point(10, 77);
            this.lblUrdu.Name = "lblUrdu";
            this.lblUrdu.Size = new System.Drawing.Size(120, 20);
            this.lblUrdu.Text = "Urdu اردو";
            // 
            // cmbUrduColor
            // 
            this.cmbUrduColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUrduColor.Location = new System.Drawing.Point(135, 74);
            this.cmbUrduColor.Name = "cmbUrduColor";
            this.cmbUrduColor.Size = new System.Drawing.Size(140, 21);
            this.cmbUrduColor.TabIndex = 4;
            // 
            // cmbUrduFont
            // 
            this.cmbUrduFont.Location = new System.Drawing.Point(280, 74);
            this.cmbUrduFont.Name = "cmbUrduFont";
            this.cmbUrduFont.Size = new System.Drawing.Size(200, 21);
            this.cmbUrduFont.TabIndex = 5;
            // 
            // cmbUrduFontStyle
            // 
            this.cmbUrduFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUrduFontStyle.Location = new System.Drawing.Point(485, 74);
            this.cmbUrduFontStyle.Name = "cmbUrduFontStyle";
            this.cmbUrduFontStyle.Size = new System.Drawing.Size(100, 21);
            this.cmbUrduFontStyle.TabIndex = 6;
            // 
            // nudUrduFontSize
            // 
            this.nudUrduFontSize.Location = new System.Drawing.Point(590, 74);
            this.nudUrduFontSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.nudUrduFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudUrduFontSize.Name = "nudUrduFontSize";
            this.nudUrduFontSize.Size = new System.Drawing.Size(60, 21);
            this.nudUrduFontSize.TabIndex = 7;
            this.nudUrduFontSize.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // lblTakhreej
            // 
            this.lblTakhreej.Location = new System.Drawing.Point(10, 111);
            this.lblTakhreej.Name = "lblTakhreej";
            this.lblTakhreej.Size = new System.Drawing.Size(120, 20);
            this.lblTakhreej.Text = "Takhreej تخریج";
            // 
            // cmbTakhreejColor
            // 
            this.cmbTakhreejColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTakhreejColor.Location = new System.Drawing.Point(135, 108);
            this.cmbTakhreejColor.Name = "cmbTakhreejColor";
            this.cmbTakhreejColor.Size = new System.Drawing.Size(140, 21);
            this.cmbTakhreejColor.TabIndex = 8;
            // 
            // cmbTakhreejFont
            // 
            this.cmbTakhreejFont.Location = new System.Drawing.Point(280, 108);
            this.cmbTakhreejFont.Name = "cmbTakhreejFont";
            this.cmbTakhreejFont.Size = new System.Drawing.Size(200, 21);
            this.cmbTakhreejFont.TabIndex = 9;
            // 
            // cmbTakhreejFontStyle
            // 
            this.cmbTakhreejFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTakhreejFontStyle.Location = new System.Drawing.Point(485, 108);
            this.cmbTakhreejFontStyle.Name = "cmbTakhreejFontStyle";
            this.cmbTakhreejFontStyle.Size = new System.Drawing.Size(100, 21);
            this.cmbTakhreejFontStyle.TabIndex = 10;
            // 
            // nudTakhreejFontSize
            // 
            this.nudTakhreejFontSize.Location = new System.Drawing.Point(590, 108);
            this.nudTakhreejFontSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.nudTakhreejFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudTakhreejFontSize.Name = "nudTakhreejFontSize";
            this.nudTakhreejFontSize.Size = new System.Drawing.Size(60, 21);
            this.nudTakhreejFontSize.TabIndex = 11;
            this.nudTakhreejFontSize.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // lblHashiya
            // 
            this.lblHashiya.Location = new System.Drawing.Point(10, 145);
            this.lblHashiya.Name = "lblHashiya";
            this.lblHashiya.Size = new System.Drawing.Size(120, 20);
            this.lblHashiya.Text = "Hashiya حاشیہ";
            // 
            // cmbHashiyaColor
            // 
            this.cmbHashiyaColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHashiyaColor.Location = new System.Drawing.Point(135, 142);
            this.cmbHashiyaColor.Name = "cmbHashiyaColor";
            this.cmbHashiyaColor.Size = new System.Drawing.Size(140, 21);
            this.cmbHashiyaColor.TabIndex = 12;
            // 
            // cmbHashiyaFont
            // 
            this.cmbHashiyaFont.Location = new System.Drawing.Point(280, 142);
            this.cmbHashiyaFont.Name = "cmbHashiyaFont";
            this.cmbHashiyaFont.Size = new System.Drawing.Size(200, 21);
            this.cmbHashiyaFont.TabIndex = 13;
            // 
            // cmbHashiyaFontStyle
            // 
            this.cmbHashiyaFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHashiyaFontStyle.Location = new System.Drawing.Point(485, 142);
            this.cmbHashiyaFontStyle.Name = "cmbHashiyaFontStyle";
            this.cmbHashiyaFontStyle.Size = new System.Drawing.Size(100, 21);
            this.cmbHashiyaFontStyle.TabIndex = 14;
            // 
            // nudHashiyaFontSize
            // 
            this.nudHashiyaFontSize.Location = new System.Drawing.Point(590, 142);
            this.nudHashiyaFontSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.nudHashiyaFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudHashiyaFontSize.Name = "nudHashiyaFontSize";
            this.nudHashiyaFontSize.Size = new System.Drawing.Size(60, 21);
            this.nudHashiyaFontSize.TabIndex = 15;
            this.nudHashiyaFontSize.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // lblHeading
            // 
            this.lblHeading.Location = new System.Drawing.Point(10, 179);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(120, 20);
            this.lblHeading.Text = "Heading عنوان";
            // 
            // cmbHeadingColor
            // 
            this.cmbHeadingColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeadingColor.Location = new System.Drawing.Point(135, 176);
            this.cmbHeadingColor.Name = "cmbHeadingColor";
            this.cmbHeadingColor.Size = new System.Drawing.Size(140, 21);
            this.cmbHeadingColor.TabIndex = 16;
            // 
            // cmbHeadingFont
            // 
            this.cmbHeadingFont.Location = new System.Drawing.Point(280, 176);
            this.cmbHeadingFont.Name = "cmbHeadingFont";
            this.cmbHeadingFont.Size = new System.Drawing.Size(200, 21);
            this.cmbHeadingFont.TabIndex = 17;
            // 
            // cmbHeadingFontStyle
            // 
            this.cmbHeadingFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeadingFontStyle.Location = new System.Drawing.Point(485, 176);
            this.cmbHeadingFontStyle.Name = "cmbHeadingFontStyle";
            this.cmbHeadingFontStyle.Size = new System.Drawing.Size(100, 21);
            this.cmbHeadingFontStyle.TabIndex = 18;
            // 
            // nudHeadingFontSize
            // 
            this.nudHeadingFontSize.Location = new System.Drawing.Point(590, 176);
            this.nudHeadingFontSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.nudHeadingFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudHeadingFontSize.Name = "nudHeadingFontSize";
            this.nudHeadingFontSize.Size = new System.Drawing.Size(60, 21);
            this.nudHeadingFontSize.TabIndex = 19;
            this.nudHeadingFontSize.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // lblQuraan
            // 
            this.lblQuraan.Location = new System.Drawing.Point(10, 213);
            this.lblQuraan.Name = "lblQuraan";
            this.lblQuraan.Size = new System.Drawing.Size(120, 20);
            this.lblQuraan.Text = "Quraan قرآن";
            // 
            // cmbQuraanColor
            // 
            this.cmbQuraanColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuraanColor.Location = new System.Drawing.Point(135, 210);
            this.cmbQuraanColor.Name = "cmbQuraanColor";
            this.cmbQuraanColor.Size = new System.Drawing.Size(140, 21);
            this.cmbQuraanColor.TabIndex = 20;
            // 
            // cmbQuraanFont
            // 
            this.cmbQuraanFont.Location = new System.Drawing.Point(280, 210);
            this.cmbQuraanFont.Name = "cmbQuraanFont";
            this.cmbQuraanFont.Size = new System.Drawing.Size(200, 21);
            this.cmbQuraanFont.TabIndex = 21;
            // 
            // cmbQuraanFontStyle
            // 
            this.cmbQuraanFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuraanFontStyle.Location = new System.Drawing.Point(485, 210);
            this.cmbQuraanFontStyle.Name = "cmbQuraanFontStyle";
            this.cmbQuraanFontStyle.Size = new System.Drawing.Size(100, 21);
            this.cmbQuraanFontStyle.TabIndex = 22;
            // 
            // nudQuraanFontSize
            // 
            this.nudQuraanFontSize.Location = new System.Drawing.Point(590, 210);
            this.nudQuraanFontSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.nudQuraanFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudQuraanFontSize.Name = "nudQuraanFontSize";
            this.nudQuraanFontSize.Size = new System.Drawing.Size(60, 21);
            this.nudQuraanFontSize.TabIndex = 23;
            this.nudQuraanFontSize.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(135, 12);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(140, 20);
            this.lblColor.Text = "Colour";
            // 
            // lblFont
            // 
            this.lblFont.Location = new System.Drawing.Point(280, 12);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(200, 20);
            this.lblFont.Text = "Font";
            // 
            // lblFontStyle
            // 
            this.lblFontStyle.Location = new System.Drawing.Point(485, 12);
            this.lblFontStyle.Name = "lblFontStyle";
            this.lblFontStyle.Size = new System.Drawing.Size(100, 20);
            this.lblFontStyle.Text = "Style";
            // 
            // lblFontSize
            // 
            this.lblFontSize.Location = new System.Drawing.Point(590, 12);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(60, 20);
            this.lblFontSize.Text = "Size";
            // 
            // ckbDefaultFont
            // 
            this.ckbDefaultFont.Location = new System.Drawing.Point(135, 246);
            this.ckbDefaultFont.Name = "ckbDefaultFont";
            this.ckbDefaultFont.Size = new System.Drawing.Size(300, 24);
            this.ckbDefaultFont.TabIndex = 24;
            this.ckbDefaultFont.Text = "Default fonts and colours";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(474, 280);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(86, 28);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(564, 280);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 28);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBookFontColor
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.ClientSize = new System.Drawing.Size(664, 320);
            this.Controls.Add(this.lblArabic);
            this.Controls.Add(this.cmbArabicColor);
            this.Controls.Add(this.cmbArabicFont);
            this.Controls.Add(this.cmbArabicFontStyle);
            this.Controls.Add(this.nudArabicFontSize);
            this.Controls.Add(this.lblUrdu);
            this.Controls.Add(this.cmbUrduColor);
            this.Controls.Add(this.cmbUrduFont);
            this.Controls.Add(this.cmbUrduFontStyle);
            this.Controls.Add(this.nudUrduFontSize);
            this.Controls.Add(this.lblTakhreej);
            this.Controls.Add(this.cmbTakhreejColor);
            this.Controls.Add(this.cmbTakhreejFont);
            this.Controls.Add(this.cmbTakhreejFontStyle);
            this.Controls.Add(this.nudTakhreejFontSize);
            this.Controls.Add(this.lblHashiya);
            this.Controls.Add(this.cmbHashiyaColor);
            this.Controls.Add(this.cmbHashiyaFont);
            this.Controls.Add(this.cmbHashiyaFontStyle);
            this.Controls.Add(this.nudHashiyaFontSize);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.cmbHeadingColor);
            this.Controls.Add(this.cmbHeadingFont);
            this.Controls.Add(this.cmbHeadingFontStyle);
            this.Controls.Add(this.nudHeadingFontSize);
            this.Controls.Add(this.lblQuraan);
            this.Controls.Add(this.cmbQuraanColor);
            this.Controls.Add(this.cmbQuraanFont);
            this.Controls.Add(this.cmbQuraanFontStyle);
            this.Controls.Add(this.nudQuraanFontSize);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.lblFontStyle);
            this.Controls.Add(this.lblFontSize);
            this.Controls.Add(this.ckbDefaultFont);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmBookFontColor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Activated += new System.EventHandler(this.frmBookFontColor_Activated);
            this.Load += new System.EventHandler(this.frmBookFontColor_Load);
            this.ResumeLayout(false);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Shows the saved settings, or the current ones where none are saved.
        /// </summary>
        private void frmBookFontColor_Load(object sender, EventArgs e)
        {
            // The object is kept in a field because Save writes through the same instance whose
            // colour properties are primed below.
            ObjclsBookFontColor = new clsBookFontColor(ObjclsConnection);
            DataTable dt = ObjclsBookFontColor.SelectFontColor();
            // dr is null when nothing has been saved yet, and every SavedOr call then falls back
            // to the current clsParameters value.
            DataRow dr = dt.Rows.Count > 0 ? dt.Rows[0] : null;
            // Each row holds the column names of one kind, in the order colour, font, style, size,
            // so codes[i, 0..3] feed the four SavedOr calls.
            string[,] codes = {
                { clsTables.ARABIC_COLOR, clsTables.ARABIC_FONT, clsTables.ARABIC_FONT_STYLE, clsTables.ARABIC_FONT_SIZE },
                { clsTables.URDU_COLOR, clsTables.URDU_FONT, clsTables.URDU_FONT_STYLE, clsTables.URDU_FONT_SIZE },
                { clsTables.TAKHREEJ_COLOR, clsTables.TAKHREEJ_FONT, clsTables.TAKHREEJ_FONT_STYLE, clsTables.TAKHREEJ_FONT_SIZE },
                { clsTables.HASHIYA_COLOR, clsTables.HASHIYA_FONT, clsTables.HASHIYA_FONT_STYLE, clsTables.HASHIYA_FONT_SIZE },
                { clsTables.HEADING_COLOR, clsTables.HEADING_FONT, clsTables.HEADING_FONT_STYLE, clsTables.HEADING_FONT_SIZE },
                { clsTables.QURAAN_COLOR, clsTables.QURAAN_FONT, clsTables.QURAAN_FONT_STYLE, clsTables.QURAAN_FONT_SIZE } };
            Color[] colors = { clsParameters.ArabicColor, clsParameters.UrduColor, clsParameters.TakhreejColor, clsParameters.HashiyaColor, clsParameters.HeadingColor, clsParameters.QuraanColor };
            Font[] fonts = { clsParameters.ArabicFont, clsParameters.UrduFont, clsParameters.TakhreejFont, clsParameters.HashiyaFont, clsParameters.HeadingFont, clsParameters.QuraanFont };
            ColorConverter converter = new ColorConverter();

            // The colour names and installed fonts are the same in every row, so they are read once.
            System.Collections.Generic.List<string> colorNames = new System.Collections.Generic.List<string>();
            foreach (KnownColor knownColor in Enum.GetValues(typeof(KnownColor)))
            {
                // System colours such as window or control colours depend on the desktop theme, so
                // only fixed named colours are offered.
                if (!Color.FromKnownColor(knownColor).IsSystemColor)
                {
                    colorNames.Add(knownColor.ToString());
                }
            }
            System.Collections.Generic.List<string> fontNames = new System.Collections.Generic.List<string>();
            foreach (FontFamily family in FontFamily.Families)
            {
                fontNames.Add(family.Name);
            }

            // Each box gets the full lists; the colour and style boxes are drop-down lists and can
            // only select items they hold.
            for (int i = 0; i < 6; i++)
            {
                colorBoxes[i].Items.AddRange(colorNames.ToArray());
                fontBoxes[i].Items.AddRange(fontNames.ToArray());
                styleBoxes[i].Items.AddRange(FontStyles);

                // ColorConverter writes a named colour by its name, so Color.DarkGreen becomes
                // "DarkGreen" and matches a list item. An unnamed colour comes out as its
                // component numbers.
                loadedColors[i] = SavedOr(dr, codes[i, 0], converter.ConvertToString(colors[i]));
                string fontName = SavedOr(dr, codes[i, 1], fonts[i].Name);
                string fontStyle = SavedOr(dr, codes[i, 2], fonts[i].Style.ToString());
                string fontSize = SavedOr(dr, codes[i, 3], fonts[i].Size.ToString());

                // A saved or current colour missing from the list, such as one written as
                // component numbers, is added. Otherwise setting SelectedItem would leave the box
                // empty.
                if (!colorBoxes[i].Items.Contains(loadedColors[i]))
                {
                    colorBoxes[i].Items.Add(loadedColors[i]);
                }
                colorBoxes[i].SelectedItem = loadedColors[i];
                // The font box accepts typed text, so a saved name is shown even when that font is
                // not installed.
                fontBoxes[i].Text = fontName;
                // A style name missing from FontStyles gives index -1 and falls back to 0,
                // Regular. For example, Bold plus Italic prints as "Bold, Italic" and shows as
                // Regular.
                styleBoxes[i].SelectedIndex = Math.Max(0, Array.IndexOf(FontStyles, fontStyle));
                // The size is rounded and clamped to the box range of 6 to 72. A saved "80" shows
                // as 72, "4" as 6, and "12.5" rounds to 12 because Math.Round rounds halves to
                // even.
                sizeBoxes[i].Value = Math.Max(sizeBoxes[i].Minimum, Math.Min(sizeBoxes[i].Maximum, Math.Round(decimal.Parse(fontSize))));
            }

            if (dr != null)
            {
                // The checkbox shows the saved flag only when a row exists; otherwise it keeps its
                // designer state, unchecked.
                ckbDefaultFont.Checked = (bool)dr[clsTables.DEFAULT_FONT];
                // The saved colours stay unless another is chosen.
                ObjclsBookFontColor.pArabicColor = dr[clsTables.ARABIC_COLOR].ToString();
                ObjclsBookFontColor.pUrduColor = dr[clsTables.URDU_COLOR].ToString();
                ObjclsBookFontColor.pTakhreejColor = dr[clsTables.TAKHREEJ_COLOR].ToString();
                ObjclsBookFontColor.pHashiyaColor = dr[clsTables.HASHIYA_COLOR].ToString();
                ObjclsBookFontColor.pHeadingColor = dr[clsTables.HEADING_COLOR].ToString();
                ObjclsBookFontColor.pQuraanColor = dr[clsTables.QURAAN_COLOR].ToString();
            }
        }

        private void frmBookFontColor_Activated(object sender, EventArgs e)
        {
            if (this.AccessibleDescription != null)
            {
                // Activation passes this window's Window-menu entry to frmMDI.ActiveBookMenuItem,
                // looked up by the same key that Dispose uses.
                frmMDI.GetInstance().ActiveBookMenuItem((MenuItem)clsParameters.BookMenuItems[this.AccessibleDescription]);
            }
        }

        /// <summary>
        /// Replaces the saved settings with the ones shown, and redraws the open books.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Each kind's font, style and size are read from the boxes as shown, while colours
                // go through ChosenColor.
                ObjclsBookFontColor.pDefaultFont = ckbDefaultFont.Checked;

                // For example, if Arabic loaded as "DarkGreen" and still shows it, ChosenColor(0)
                // returns "-1" and pArabicColor keeps the value Load primed.
                ObjclsBookFontColor.pArabicColor = ChosenColor(0);
                ObjclsBookFontColor.pArabicFont = cmbArabicFont.Text;
                ObjclsBookFontColor.pArabicFontStyle = cmbArabicFontStyle.Text;
                ObjclsBookFontColor.pArabicFontSize = nudArabicFontSize.Value.ToString();

                ObjclsBookFontColor.pUrduColor = ChosenColor(1);
                ObjclsBookFontColor.pUrduFont = cmbUrduFont.Text;
                ObjclsBookFontColor.pUrduFontStyle = cmbUrduFontStyle.Text;
                ObjclsBookFontColor.pUrduFontSize = nudUrduFontSize.Value.ToString();

                ObjclsBookFontColor.pTakhreejColor = ChosenColor(2);
                ObjclsBookFontColor.pTakhreejFont = cmbTakhreejFont.Text;
                ObjclsBookFontColor.pTakhreejFontStyle = cmbTakhreejFontStyle.Text;
                ObjclsBookFontColor.pTakhreejFontSize = nudTakhreejFontSize.Value.ToString();

                ObjclsBookFontColor.pHashiyaColor = ChosenColor(3);
                ObjclsBookFontColor.pHashiyaFont = cmbHashiyaFont.Text;
                ObjclsBookFontColor.pHashiyaFontStyle = cmbHashiyaFontStyle.Text;
                ObjclsBookFontColor.pHashiyaFontSize = nudHashiyaFontSize.Value.ToString();

                ObjclsBookFontColor.pHeadingColor = ChosenColor(4);
                ObjclsBookFontColor.pHeadingFont = cmbHeadingFont.Text;
                ObjclsBookFontColor.pHeadingFontStyle = cmbHeadingFontStyle.Text;
                ObjclsBookFontColor.pHeadingFontSize = nudHeadingFontSize.Value.ToString();

                ObjclsBookFontColor.pQuraanColor = ChosenColor(5);
                ObjclsBookFontColor.pQuraanFont = cmbQuraanFont.Text;
                ObjclsBookFontColor.pQuraanFontStyle = cmbQuraanFontStyle.Text;
                ObjclsBookFontColor.pQuraanFontSize = nudQuraanFontSize.Value.ToString();

                // Deleting first leaves a single stored row, which Load reads as Rows[0].
                ObjclsBookFontColor.DeleteFontColor();
                ObjclsBookFontColor.SaveFontColor();
                // This line and the Close run only if both database calls succeed. An exception
                // skips them, so the form stays open behind the message.
                frmMDI.GetInstance().SetFontColor();
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// The saved value of column code, or current where there is no row or the value is blank.
        /// </summary>
        private static string SavedOr(DataRow dr, string code, string current)
        {
            // A missing value and an empty string both give empty text, so either one falls back
            // to current.
            return dr != null && dr[code].ToString().Length > 0 ? dr[code].ToString() : current;
        }

        /// <summary>
        /// "-1" for a colour left unchosen, which the colour setters ignore.
        /// </summary>
        private string ChosenColor(int index)
        {
            // The comparison is exact text. Selecting a different name that stands for the same
            // colour still counts as a choice and is saved as shown.
            return colorBoxes[index].Text.Equals(loadedColors[index]) ? "-1" : colorBoxes[index].Text;
        }
    }
}
