/*
 * Shows a fixed-size dialog with a stretched picture above an OK button, which closes it with
 * DialogResult.OK on click, Enter or Escape. GetInstance returns one shared form until it is
 * disposed.
 */
using System;
using System.Windows.Forms;

namespace FatawaeRazaviya.UserInterface
{
    /// <summary>
    /// The About box, shown as a dialog from Help → About and the About button.
    /// </summary>
    public class frmAbout : Form
    {
        private static frmAbout ObjfrmAbout;

        private System.Windows.Forms.PictureBox pbAbout;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.IContainer components = null;

        private frmAbout()
        {
            InitializeComponent();
        }

        public static frmAbout GetInstance()
        {
            if (ObjfrmAbout == null)
            {
                ObjfrmAbout = new frmAbout();
            }
            return ObjfrmAbout;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Clearing the field makes the next GetInstance build a new form, because a disposed
            // form cannot be shown again.
            ObjfrmAbout = null;
        }

        private void InitializeComponent()
        {
            this.pbAbout = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // pbAbout
            // 
            this.pbAbout.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.aboutus1;
            this.pbAbout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbAbout.Name = "pbAbout";
            this.pbAbout.TabIndex = 1;
            this.pbAbout.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(400, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // frmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.pbAbout);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.pbAbout)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
