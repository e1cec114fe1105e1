using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Small borderless window with a progress bar, shown while a long job runs. The number given
    /// to the constructor names the job: 1 fixes the recorded frames, 2 deletes the temporary
    /// files, 3 exports the video. Deleting counts its files, so its bar shows Value of Maximum;
    /// the other jobs have no count and show a moving marquee.
    /// </summary>
    public class frmMarquee : Form
    {
        public static frmMarquee Instance;

        public System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.IContainer components = null;

        public frmMarquee(int job)
        {
            InitializeComponent();

            Instance = this;

            if (job == 2)
            {
                progressBar1.Style = ProgressBarStyle.Continuous;
            }
            else
            {
                progressBar1.Style = ProgressBarStyle.Marquee;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.MarqueeAnimationSpeed = 30;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(296, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // frmMarquee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 47);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmMarquee";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
