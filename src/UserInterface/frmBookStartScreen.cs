/*
 * A borderless splash form that closes itself when its timer first fires, three seconds after it
 * is built, or when it is clicked. Both paths run the same handler, which stops the timer before
 * closing.
 */
using System;
using System.Windows.Forms;

namespace FatawaeRazaviya.UserInterface
{
    /// <summary>
    /// The start screen. It closes by itself after a few seconds, or on a click.
    /// </summary>
    public class frmBookStartScreen : Form
    {
        private System.Windows.Forms.Timer tmrClose;
        private System.ComponentModel.IContainer components = null;

        public frmBookStartScreen()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrClose
            // 
            this.tmrClose.Enabled = true;
            this.tmrClose.Interval = 3000;
            this.tmrClose.Tick += new System.EventHandler(this.frmBookStartScreen_Click);
            // 
            // frmBookStartScreen
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.BackgroundImage = global::FatawaeRazaviya.Properties.Resources.fatawa_main;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(500, 330);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmBookStartScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmBookStartScreen";
            this.Click += new System.EventHandler(this.frmBookStartScreen_Click);
            this.ResumeLayout(false);
        }

        private void frmBookStartScreen_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so that it cannot call this handler again once the form
            // is closing.
            tmrClose.Enabled = false;
            this.Close();
        }
    }
}
