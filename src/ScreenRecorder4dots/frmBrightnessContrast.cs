using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Licensing;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Brightness and contrast dialog. The brightness slider adds -255 to 255 to every channel and
    /// the contrast slider gives -100 to 100 percent; both start in the middle, at 0.
    /// </summary>
    public class frmBrightnessContrast : IWorkForm
    {
        private CheckBox checkBoxPreview;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private ColorBarSlider sliderBrightness = null;
        private ColorBarSlider sliderContrast = null;
        public Label labelBrightness;
        public Label labelContrast;
        public Label lblBrightness;
        public Label lblContrast;
        private PictureBox panelBrightness;
        private PictureBox panelContrast;
        private System.ComponentModel.IContainer components = null;

        public frmBrightnessContrast()
        {
            InitializeComponent();
        }

        private void sliderBar_Changed(object sender, EventArgs e)
        {
            // Slider values run 0 to 510 and 0 to 200; subtracting the middle gives the signed
            // amount, e.g. 255 becomes 0 and 510 becomes 255.
            lblBrightness.Text = (sliderBrightness.Value - 255).ToString();
            lblContrast.Text = (sliderContrast.Value - 100).ToString();
            if (checkBoxPreview.Checked == true) ShowResult();
        }

        /// <summary>
        /// With both sliders at 0 the same instance is returned untouched; otherwise the input is
        /// disposed and the adjusted copy returned.
        /// </summary>
        protected override Bitmap Apply(Bitmap frame)
        {
            int brightness = sliderBrightness.Value - 255;
            int contrast = sliderContrast.Value - 100;
            // The same instance comes back, so the caller must not dispose the input and the
            // result as two separate images here.
            if (brightness == 0 && contrast == 0) return frame;

            Bitmap result = ImageAdjuster.AdjustBrightness(frame, brightness, contrast, 1f);
            // Otherwise the input is disposed here, and the caller must not use it after this
            // call.
            frame.Dispose(); frame = null;
            return result;
        }

        /// <summary>
        /// The brightness bar runs from black to white. The contrast bar shows two greys, above and
        /// below the middle, that move apart from left to right as contrast grows.
        /// </summary>
        private Image BrightnessBar(Size size)
        {
            Bitmap img = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(img))
            {
                for (int i = 0; i < size.Width; i++)
                {
                    // Math.Max keeps the divisor at least 1 for a one-pixel-wide bar. With width
                    // 256, column 255 gets 255 * 255 / 255 = 255.
                    int v = 255 * i / Math.Max(1, size.Width - 1);
                    using (Pen p = new Pen(Color.FromArgb(v, v, v)))
                    {
                        g.DrawLine(p, i, 0, i, size.Height);
                    }
                }
            }
            return img;
        }

        private Image ContrastBar(Size size)
        {
            Bitmap img = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(img))
            {
                for (int i = 0; i < size.Width; i++)
                {
                    // f runs from 0 to 2. At f = 1 the light grey is 191 and the dark is 63; at f
                    // = 2 the values 255.5 and -0.5 are clamped to 255 and 0.
                    float f = 2f * i / Math.Max(1, size.Width - 1);
                    int light = (int)Math.Min(255f, 127.5f + 64f * f);
                    int dark = (int)Math.Max(0f, 127.5f - 64f * f);
                    using (Pen p = new Pen(Color.FromArgb(light, light, light)))
                    {
                        // The light grey fills the top half and the dark grey the bottom half.
                        g.DrawLine(p, i, 0, i, size.Height / 2);
                    }
                    using (Pen p = new Pen(Color.FromArgb(dark, dark, dark)))
                    {
                        g.DrawLine(p, i, size.Height / 2, i, size.Height);
                    }
                }
            }
            return img;
        }

        /// <summary>
        /// Each slider takes over its placeholder picture box's position, and the placeholder is
        /// then removed. The middle value is set before the handler is attached.
        /// </summary>
        private ColorBarSlider AddSlider(PictureBox panel, int maximum, Image bar)
        {
            ColorBarSlider slider = new ColorBarSlider(maximum, panel.Size, bar);
            slider.Left = panel.Left;
            slider.Top = panel.Top;
            // The handler reads both sliders. Attaching it after Value is set means the brightness
            // slider cannot reach it before sliderContrast exists.
            slider.Value = maximum / 2;
            this.Controls.Add(slider);
            panel.Parent.Controls.Remove(panel);
            slider.ChangeValue += new EventHandler(this.sliderBar_Changed);
            return slider;
        }

        private void frmBrightnessContrast_Load(object sender, EventArgs e)
        {
            sliderBrightness = AddSlider(panelBrightness, 510, BrightnessBar(panelBrightness.Size));
            sliderContrast = AddSlider(panelContrast, 200, ContrastBar(panelContrast.Size));
            // The handler was not attached when the middle values were set, so the labels are
            // written here.
            lblBrightness.Text = "0";
            lblContrast.Text = "0";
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBrightnessContrast));
            this.panelBrightness = new System.Windows.Forms.PictureBox();
            this.panelContrast = new System.Windows.Forms.PictureBox();
            this.labelBrightness = new System.Windows.Forms.Label();
            this.labelContrast = new System.Windows.Forms.Label();
            this.lblBrightness = new System.Windows.Forms.Label();
            this.lblContrast = new System.Windows.Forms.Label();
            this.checkBoxPreview = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.panelBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelContrast)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBrightness
            // 
            this.panelBrightness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panelBrightness, "panelBrightness");
            this.panelBrightness.Name = "panelBrightness";
            this.panelBrightness.TabStop = false;
            // 
            // panelContrast
            // 
            this.panelContrast.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panelContrast, "panelContrast");
            this.panelContrast.Name = "panelContrast";
            this.panelContrast.TabStop = false;
            // 
            // labelBrightness
            // 
            resources.ApplyResources(this.labelBrightness, "labelBrightness");
            this.labelBrightness.BackColor = System.Drawing.Color.Transparent;
            this.labelBrightness.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelBrightness.Name = "labelBrightness";
            // 
            // labelContrast
            // 
            resources.ApplyResources(this.labelContrast, "labelContrast");
            this.labelContrast.BackColor = System.Drawing.Color.Transparent;
            this.labelContrast.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelContrast.Name = "labelContrast";
            // 
            // lblBrightness
            // 
            resources.ApplyResources(this.lblBrightness, "lblBrightness");
            this.lblBrightness.BackColor = System.Drawing.Color.Transparent;
            this.lblBrightness.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblBrightness.Name = "lblBrightness";
            // 
            // lblContrast
            // 
            resources.ApplyResources(this.lblContrast, "lblContrast");
            this.lblContrast.BackColor = System.Drawing.Color.Transparent;
            this.lblContrast.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblContrast.Name = "lblContrast";
            // 
            // checkBoxPreview
            // 
            resources.ApplyResources(this.checkBoxPreview, "checkBoxPreview");
            this.checkBoxPreview.Checked = true;
            this.checkBoxPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPreview.ForeColor = System.Drawing.Color.DarkBlue;
            this.checkBoxPreview.Name = "checkBoxPreview";
            this.checkBoxPreview.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Licensing.ImageResources.check;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::Licensing.ImageResources.exit;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmBrightnessContrast
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelBrightness);
            this.Controls.Add(this.panelContrast);
            this.Controls.Add(this.labelBrightness);
            this.Controls.Add(this.labelContrast);
            this.Controls.Add(this.lblBrightness);
            this.Controls.Add(this.lblContrast);
            this.Controls.Add(this.checkBoxPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBrightnessContrast";
            this.Load += new System.EventHandler(this.frmBrightnessContrast_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelContrast)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
