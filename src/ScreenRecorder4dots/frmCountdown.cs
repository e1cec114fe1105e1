/*
 * Shows a borderless, always-on-top overlay in the screen centre that holds one large label, and
 * closes itself from a one-second timer. The Yellow back colour equals the TransparencyKey, so
 * only the label text is visible. In Countdown mode it counts down from 3 and closes when the
 * count reaches 0. Every other mode shows a localized word for one tick and then closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Licensing;

namespace ScreenRecorder4dots
{
    public class frmCountdown : Form
    {
        public enum CountDownMode
        {
            Countdown = 0,
            StartRecording,
            PauseRecording,
            StopRecording,
            ResumeRecording
        }

        private System.Windows.Forms.Label labelCountdown;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Overwritten in every constructor branch: 3 for Countdown, 1 for the other modes.
        /// </summary>
        public int Count = 4;
        CountDownMode Mode = CountDownMode.StartRecording;

        public frmCountdown(CountDownMode mode)
        {
            InitializeComponent();

            this.Mode = mode;

            // The designer already sets the label text to "3", matching Count, so the first second
            // shows 3 before any tick.
            if (Mode == CountDownMode.Countdown)
            {
                Count = 3;
                this.Width = labelCountdown.Width;
                labelCountdown.Left = 0;
                labelCountdown.Top = 0;

            }
            else
            {
                Count = 1;
                if (Mode == CountDownMode.PauseRecording)
                    labelCountdown.Text = LocalizedStrings.GetLocalizedString(Strings.Pause);
                else if (Mode == CountDownMode.StopRecording)
                    labelCountdown.Text = LocalizedStrings.GetLocalizedString(Strings.Stop);
                else if (Mode == CountDownMode.ResumeRecording)
                    labelCountdown.Text = LocalizedStrings.GetLocalizedString(Strings.Resume);
                else if (Mode == CountDownMode.StartRecording)
                    labelCountdown.Text = LocalizedStrings.GetLocalizedString(Strings.Start);

                // Sizing the form to the label and moving the label to the origin keeps the
                // localized word, whose width varies, inside the form.
                this.Width = labelCountdown.Width;
                labelCountdown.Left = 0;
                labelCountdown.Top = 0;


            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Trace: Count 3 becomes 2 and then 1 on the first two ticks, shown each time, and the
            // third tick reaches 0 and closes, about three seconds after the timer starts.
            if (Mode == CountDownMode.Countdown)
            {
                Count--;
                labelCountdown.Text = Count.ToString();
                if (Count == 0)
                {
                    this.Close();
                }
            }
            else
            {
                // Count is not checked here, so these modes close on the first tick, about one
                // second after the timer starts.
                Count--;
                this.Close();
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
            this.components = new System.ComponentModel.Container();
            this.labelCountdown = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelCountdown
            // 
            this.labelCountdown.AutoSize = true;
            this.labelCountdown.BackColor = System.Drawing.Color.Transparent;
            this.labelCountdown.Font = new System.Drawing.Font("Microsoft Sans Serif", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.labelCountdown.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelCountdown.Location = new System.Drawing.Point(24, 9);
            this.labelCountdown.Name = "labelCountdown";
            this.labelCountdown.Size = new System.Drawing.Size(99, 108);
            this.labelCountdown.TabIndex = 0;
            this.labelCountdown.Text = "3";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmCountdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Yellow;
            this.ClientSize = new System.Drawing.Size(137, 128);
            this.Controls.Add(this.labelCountdown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCountdown";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmCountdown";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Yellow;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
