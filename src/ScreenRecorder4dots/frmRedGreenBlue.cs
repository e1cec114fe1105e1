using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Licensing;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Red, green and blue dialog. Each slider adds -255 to 255 to its channel; the sliders start in
    /// the middle, where nothing is added.
    /// </summary>
    public class frmRedGreenBlue : IWorkForm
    {
        private CheckBox checkBoxPreview;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private ColorBarSlider sliderR = null;
        private ColorBarSlider sliderG = null;
        private ColorBarSlider sliderB = null;
        public Label labelRed;
        public Label labelGreen;
        public Label labelBlue;
        public Label lblR;
        public Label lblG;
        public Label lblB;
        private PictureBox panelRed;
        private PictureBox panelGreen;
        private PictureBox panelBlue;
        private System.ComponentModel.IContainer components = null;

        public frmRedGreenBlue()
        {
            InitializeComponent();
        }

        private void sliderBar_Changed(object sender, EventArgs e)
        {
            // Slider values run 0 to 510 and the middle, 255, adds nothing. Example: a value of
            // 305 shows as +50.
            lblR.Text = (sliderR.Value - 255).ToString();
            lblG.Text = (sliderG.Value - 255).ToString();
            lblB.Text = (sliderB.Value - 255).ToString();
            if (checkBoxPreview.Checked == true) ShowResult();
        }

        /// <summary>
        /// With all three sliders in the middle the same instance is returned untouched; otherwise
        /// the input is disposed and a new bitmap returned. Example: red +50 turns (100, 0, 0) into
        /// (150, 0, 0); channels stop at 0 and 255.
        /// </summary>
        protected override Bitmap Apply(Bitmap frame)
        {
            int red = sliderR.Value - 255;
            int green = sliderG.Value - 255;
            int blue = sliderB.Value - 255;
            // Nothing to add, so the frame is neither copied nor disposed and the caller gets back
            // the same object.
            if (red == 0 && green == 0 && blue == 0) return frame;

            // Redrawing into 32bpp ARGB gives every source format the same four-byte layout that
            // the loop below expects.
            Bitmap bmp = new Bitmap(frame.Width, frame.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // SourceCopy writes the source alpha as it is instead of blending it onto the
                // empty, transparent target.
                g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                g.DrawImage(frame, new Rectangle(0, 0, frame.Width, frame.Height), 0, 0, frame.Width, frame.Height, GraphicsUnit.Pixel);
            }
            // From here on the caller's bitmap is gone, so callers must use only the returned one.
            frame.Dispose(); frame = null;

            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            // Stride can be wider than Width * 4. The whole buffer is copied, but the loop touches
            // only Width * 4 bytes per row.
            int length = data.Stride * data.Height;
            byte[] pixels = new byte[length];
            Marshal.Copy(data.Scan0, pixels, 0, length);
            for (int y = 0; y < data.Height; y++)
            {
                int row = y * data.Stride;
                for (int x = 0; x < data.Width; x++)
                {
                    // Bytes are blue, green, red, alpha.
                    int p = row + x * 4;
                    // The sum is clamped while still an int. Without the clamp, 200 + 100 = 300
                    // would wrap to 44 when cast to byte.
                    pixels[p] = (byte)Math.Max(0, Math.Min(255, pixels[p] + blue));
                    pixels[p + 1] = (byte)Math.Max(0, Math.Min(255, pixels[p + 1] + green));
                    pixels[p + 2] = (byte)Math.Max(0, Math.Min(255, pixels[p + 2] + red));
                }
            }
            Marshal.Copy(pixels, 0, data.Scan0, length);
            bmp.UnlockBits(data);

            return bmp;
        }

        /// <summary>
        /// Each bar runs from black to its full colour, one column per pixel of the placeholder.
        /// </summary>
        private Image ChannelBar(Size size, Color full)
        {
            Bitmap img = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(img))
            {
                for (int i = 0; i < size.Width; i++)
                {
                    // Max(1, ...) avoids dividing by zero when the width is 1. Example: with a
                    // width of 101, column 50 gets f = 0.5, which gives red 127.
                    float f = (float)i / Math.Max(1, size.Width - 1);
                    using (Pen p = new Pen(Color.FromArgb((int)(full.R * f), (int)(full.G * f), (int)(full.B * f))))
                    {
                        g.DrawLine(p, i, 0, i, size.Height);
                    }
                }
            }
            return img;
        }

        /// <summary>
        /// Each slider takes over its placeholder picture box's position, and the placeholder is
        /// then removed. The middle value is set before the handler is attached.
        /// </summary>
        private ColorBarSlider AddSlider(PictureBox panel, Color full)
        {
            ColorBarSlider slider = new ColorBarSlider(510, panel.Size, ChannelBar(panel.Size, full));
            slider.Left = panel.Left;
            slider.Top = panel.Top;
            // The handler is not attached yet, so setting the middle value cannot start a preview.
            slider.Value = 255;
            this.Controls.Add(slider);
            panel.Parent.Controls.Remove(panel);
            slider.ChangeValue += new EventHandler(this.sliderBar_Changed);
            return slider;
        }

        private void frmRedGreenBlue_Load(object sender, EventArgs e)
        {
            // The sliders exist only after Load, and Apply and sliderBar_Changed dereference them.
            sliderR = AddSlider(panelRed, Color.Red);
            sliderG = AddSlider(panelGreen, Color.Lime);
            sliderB = AddSlider(panelBlue, Color.Blue);
            // No change event ran for the initial value, so the labels are set here to match the
            // middle.
            lblR.Text = "0";
            lblG.Text = "0";
            lblB.Text = "0";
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRedGreenBlue));
            this.panelRed = new System.Windows.Forms.PictureBox();
            this.panelGreen = new System.Windows.Forms.PictureBox();
            this.panelBlue = new System.Windows.Forms.PictureBox();
            this.labelRed = new System.Windows.Forms.Label();
            this.labelGreen = new System.Windows.Forms.Label();
            this.labelBlue = new System.Windows.Forms.Label();
            this.lblR = new System.Windows.Forms.Label();
            this.lblG = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.checkBoxPreview = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.panelRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBlue)).BeginInit();
            this.SuspendLayout();
            // 
            // panelRed
            // 
            this.panelRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panelRed, "panelRed");
            this.panelRed.Name = "panelRed";
            this.panelRed.TabStop = false;
            // 
            // panelGreen
            // 
            this.panelGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panelGreen, "panelGreen");
            this.panelGreen.Name = "panelGreen";
            this.panelGreen.TabStop = false;
            // 
            // panelBlue
            // 
            this.panelBlue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panelBlue, "panelBlue");
            this.panelBlue.Name = "panelBlue";
            this.panelBlue.TabStop = false;
            // 
            // labelRed
            // 
            resources.ApplyResources(this.labelRed, "labelRed");
            this.labelRed.BackColor = System.Drawing.Color.Transparent;
            this.labelRed.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelRed.Name = "labelRed";
            // 
            // labelGreen
            // 
            resources.ApplyResources(this.labelGreen, "labelGreen");
            this.labelGreen.BackColor = System.Drawing.Color.Transparent;
            this.labelGreen.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelGreen.Name = "labelGreen";
            // 
            // labelBlue
            // 
            resources.ApplyResources(this.labelBlue, "labelBlue");
            this.labelBlue.BackColor = System.Drawing.Color.Transparent;
            this.labelBlue.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelBlue.Name = "labelBlue";
            // 
            // lblR
            // 
            resources.ApplyResources(this.lblR, "lblR");
            this.lblR.BackColor = System.Drawing.Color.Transparent;
            this.lblR.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblR.Name = "lblR";
            // 
            // lblG
            // 
            resources.ApplyResources(this.lblG, "lblG");
            this.lblG.BackColor = System.Drawing.Color.Transparent;
            this.lblG.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblG.Name = "lblG";
            // 
            // lblB
            // 
            resources.ApplyResources(this.lblB, "lblB");
            this.lblB.BackColor = System.Drawing.Color.Transparent;
            this.lblB.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblB.Name = "lblB";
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
            // frmRedGreenBlue
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelRed);
            this.Controls.Add(this.panelGreen);
            this.Controls.Add(this.panelBlue);
            this.Controls.Add(this.labelRed);
            this.Controls.Add(this.labelGreen);
            this.Controls.Add(this.labelBlue);
            this.Controls.Add(this.lblR);
            this.Controls.Add(this.lblG);
            this.Controls.Add(this.lblB);
            this.Controls.Add(this.checkBoxPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRedGreenBlue";
            this.Load += new System.EventHandler(this.frmRedGreenBlue_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBlue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
