using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Solarize dialog: every channel above the threshold is inverted (255 - value), the others
    /// stay. The slider previews on the editor's frame; OK writes it into every frame of the
    /// selection, Cancel leaves them as they are.
    /// </summary>
    public class frmSolarize : IWorkForm
    {
        private TrackBar trackThreshold;
        private Label labelThreshold;
        private Label lblThreshold;
        private CheckBox checkBoxPreview;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public frmSolarize()
        {
            InitializeComponent();
            // The designer sets Value before attaching ValueChanged, so the label is filled here.
            lblThreshold.Text = trackThreshold.Value.ToString();
        }

        private void trackThreshold_ValueChanged(object sender, EventArgs e)
        {
            lblThreshold.Text = trackThreshold.Value.ToString();
            if (checkBoxPreview.Checked == true) ShowResult();
        }

        /// <summary>
        /// Changes the bitmap it is given and returns it.
        /// </summary>
        protected override Bitmap Apply(Bitmap frame)
        {
            int threshold = trackThreshold.Value;
            int[] pixels = ExtBitmap5.GetPixels(frame);
            for (int i = 0; i < pixels.Length; i++)
            {
                int p = pixels[i];
                // The int is packed with alpha in bits 24-31, then red, green and blue.
                int r = (p >> 16) & 255, g = (p >> 8) & 255, b = p & 255;
                // Alpha is kept. Only values strictly above the threshold are inverted. Example:
                // at threshold 128, red 200 becomes 55 and red 128 stays 128.
                pixels[i] = ExtBitmap5.Argb((p >> 24) & 255, r > threshold ? 255 - r : r, g > threshold ? 255 - g : g, b > threshold ? 255 - b : b);
            }
            ExtBitmap5.SetPixels(frame, pixels);
            // This is the same instance the caller passed in, now changed.
            return frame;
        }

        private void InitializeComponent()
        {
            this.trackThreshold = new System.Windows.Forms.TrackBar();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.lblThreshold = new System.Windows.Forms.Label();
            this.checkBoxPreview = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // trackThreshold
            // 
            this.trackThreshold.Location = new System.Drawing.Point(12, 32);
            this.trackThreshold.Maximum = 255;
            this.trackThreshold.Name = "trackThreshold";
            this.trackThreshold.Size = new System.Drawing.Size(300, 45);
            this.trackThreshold.TickFrequency = 16;
            this.trackThreshold.Value = 128;
            this.trackThreshold.ValueChanged += new System.EventHandler(this.trackThreshold_ValueChanged);
            // 
            // labelThreshold
            // 
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelThreshold.Location = new System.Drawing.Point(12, 12);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Text = "Threshold";
            // 
            // lblThreshold
            // 
            this.lblThreshold.AutoSize = true;
            this.lblThreshold.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblThreshold.Location = new System.Drawing.Point(270, 12);
            this.lblThreshold.Name = "lblThreshold";
            // 
            // checkBoxPreview
            // 
            this.checkBoxPreview.AutoSize = true;
            this.checkBoxPreview.Checked = true;
            this.checkBoxPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPreview.ForeColor = System.Drawing.Color.DarkBlue;
            this.checkBoxPreview.Location = new System.Drawing.Point(12, 88);
            this.checkBoxPreview.Name = "checkBoxPreview";
            this.checkBoxPreview.Text = "Preview";
            this.checkBoxPreview.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(156, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(237, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSolarize
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(324, 121);
            this.Controls.Add(this.trackThreshold);
            this.Controls.Add(this.labelThreshold);
            this.Controls.Add(this.lblThreshold);
            this.Controls.Add(this.checkBoxPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSolarize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Solarize";
            ((System.ComponentModel.ISupportInitialize)(this.trackThreshold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
