/*
 * A single-instance window that runs the 64-bit database engine setup from the program's folder
 * and, on success, writes a marker into the engine file. GetInstance creates the form on the first
 * call. Dispose clears the static field, so the next call builds a new form. When the window is
 * opened from the menu, clsParameters.EnginFromMenu is set, and Activated and Dispose keep its
 * main-window menu item in step using AccessibleDescription as the key.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using FatawaeRazaviya.BusinessFecade.Classes;

namespace FatawaeRazaviya.UserInterface
{
    /// <summary>
    /// Installs the 64-bit database engine. At start-up it is a dialog of its own; from Help →
    /// Install DataBase Engine (EnginFromMenu) it is a child of the main window.
    /// </summary>
    public class frmSoftwares : Form
    {
        /// <summary>
        /// The instance that GetInstance returns; it is reset to null in Dispose.
        /// </summary>
        private static frmSoftwares ObjfrmSoftwares;
        /// <summary>
        /// The engine's setup program, looked up in the program's folder.
        /// </summary>
        private const string SETUP_FILE = "AccessDatabaseEngine_x64.exe";

        private System.Windows.Forms.Label lblEngine;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.Button btnClose;
        private System.ComponentModel.IContainer components = null;

        private frmSoftwares()
        {
            InitializeComponent();
        }

        /// <summary>
        /// While a form exists, a second request reuses it rather than creating another.
        /// </summary>
        public static frmSoftwares GetInstance()
        {
            if (ObjfrmSoftwares == null)
            {
                ObjfrmSoftwares = new frmSoftwares();
            }
            return ObjfrmSoftwares;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // At start-up there is no main window yet, and GetInstance would build it early.
            if (clsParameters.EnginFromMenu && this.AccessibleDescription != null)
            {
                frmMDI.GetInstance().DeleteBookMenuItem((MenuItem)clsParameters.BookMenuItems[this.AccessibleDescription]);
            }
            // Cleared after disposal so that a later GetInstance call builds a fresh form instead
            // of returning this disposed one.
            ObjfrmSoftwares = null;
        }

        private void InitializeComponent()
        {
            this.lblEngine = new System.Windows.Forms.Label();
            this.btnInstall = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEngine
            // 
            this.lblEngine.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEngine.Location = new System.Drawing.Point(12, 12);
            this.lblEngine.Name = "lblEngine";
            this.lblEngine.Size = new System.Drawing.Size(396, 96);
            this.lblEngine.TabIndex = 2;
            this.lblEngine.Text = "This is a 64-bit system. The 64-bit database engine is needed to read the books. Press Install to set it up.\n\nکتابیں پڑھنے کے لئے ڈیٹا بیس انجن درکار ہے۔";
            // 
            // btnInstall
            // 
            this.btnInstall.Location = new System.Drawing.Point(216, 120);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(92, 28);
            this.btnInstall.TabIndex = 0;
            this.btnInstall.Text = "&Install";
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(316, 120);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSoftwares
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.ClientSize = new System.Drawing.Size(420, 160);
            this.Controls.Add(this.lblEngine);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSoftwares";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Install DataBase Engine";
            this.Activated += new System.EventHandler(this.frmSoftwares_Activated);
            this.ResumeLayout(false);
        }

        private void frmSoftwares_Activated(object sender, EventArgs e)
        {
            // Uses the same guard as Dispose, so at start-up the main window is not touched.
            if (clsParameters.EnginFromMenu && this.AccessibleDescription != null)
            {
                frmMDI.GetInstance().ActiveBookMenuItem((MenuItem)clsParameters.BookMenuItems[this.AccessibleDescription]);
            }
        }

        /// <summary>
        /// Runs the setup program and waits for it. Only a setup that succeeds writes 1 into the
        /// engine file, so that later starts skip this window.
        /// </summary>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStartInfo setupInfo = new ProcessStartInfo(clsParameters.ApplicationPath + SETUP_FILE);
                // With UseShellExecute off, the program is started directly, so the returned
                // Process can be waited on and its ExitCode read.
                setupInfo.UseShellExecute = false;
                using (Process setup = Process.Start(setupInfo))
                {
                    setup.WaitForExit();
                    // A nonzero exit code returns before the engine file is written.
                    if (setup.ExitCode != 0)
                    {
                        MessageBox.Show("The database engine setup failed (exit code " + setup.ExitCode + ").");
                        return;
                    }
                }
                File.WriteAllText(clsParameters.ApplicationPath + clsParameters.ACE_FILE_PATH, "1");
                MessageBox.Show("The database engine is installed.");
            }
            catch (Exception ex)
            {
                // Any exception raised while starting the setup or writing the engine file ends
                // here, and its message is shown.
                MessageBox.Show("The database engine setup could not be started: " + ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
