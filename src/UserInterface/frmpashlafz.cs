/*
 * Shows the foreword as one image in a scrolling panel above a Continue button docked at the
 * bottom; the button is also the AcceptButton for Enter and carries DialogResult.OK, so it ends a
 * modal showing with OK.
 */
using System;
using System.Windows.Forms;

namespace FatawaeRazaviya.UserInterface
{
    /// <summary>
    /// The foreword, shown after the start screen. Its button goes on to the program.
    /// </summary>
    public class frmpashlafz : Form
    {
        private System.Windows.Forms.Panel pnlForeword;
        private System.Windows.Forms.PictureBox pbForeword;
        private System.Windows.Forms.Button btnContinue;
        private System.ComponentModel.IContainer components = null;

        public frmpashlafz()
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

        /// <summary>
        /// Layout stays suspended until every control is set, then resumes once.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlForeword = new System.Windows.Forms.Panel();
            this.pbForeword = new System.Windows.Forms.PictureBox();
            this.btnContinue = new System.Windows.Forms.Button();
            this.pnlForeword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbForeword)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlForeword
            // 
            this.pnlForeword.AutoScroll = true;
            this.pnlForeword.Controls.Add(this.pbForeword);
            this.pnlForeword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForeword.Name = "pnlForeword";
            this.pnlForeword.TabIndex = 1;
            // 
            // pbForeword
            // 
            this.pbForeword.Image = global::FatawaeRazaviya.Properties.Resources.paish_e_lafz_final;
            this.pbForeword.Location = new System.Drawing.Point(0, 0);
            this.pbForeword.Name = "pbForeword";
            this.pbForeword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbForeword.TabIndex = 0;
            this.pbForeword.TabStop = false;
            // 
            // btnContinue
            // 
            this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnContinue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnContinue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(600, 36);
            this.btnContinue.TabIndex = 0;
            this.btnContinue.Text = "آگے بڑھئے  Continue";
            // 
            // frmpashlafz
            // 
            this.AcceptButton = this.btnContinue;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(200)))), ((int)(((byte)(160)))));
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.pnlForeword);
            this.Controls.Add(this.btnContinue);
            this.Name = "frmpashlafz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پیش لفظ";
            this.pnlForeword.ResumeLayout(false);
            this.pnlForeword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbForeword)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
