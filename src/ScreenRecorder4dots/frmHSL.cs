/*
 * Lets the user set hue, saturation and luminance with three ColorBarSlider controls and applies
 * those settings to bitmaps through ColorSpace. On Load the designer PictureBox placeholders are
 * replaced by sliders at the same positions, the hue bar is painted once, and Rebuild paints the
 * saturation and luminance bars. Any slider change refreshes the three value labels, repaints
 * those two bars from the current hue and saturation, and calls ShowResult when preview is on. The
 * preview checkbox state is read from settings in the constructor and written back in OnClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Licensing;
using SilverPlayer;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Hue, saturation and luminance dialog.
    /// </summary>
    public class frmHSL : IWorkForm
    {
        private Image imgHue;
        private Image imgSaturation;
        private Image imgLuminance;
        /// <summary>
        /// Set from panelHue's size on Load and used by Rebuild for both the saturation and the
        /// luminance bitmap.
        /// </summary>
        private Size barSize;

        private CheckBox checkBoxPreview;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private Rectangle chartArea = new Rectangle();
        private ColorBarSlider sliderHue = null;
        private ColorBarSlider sliderSaturation = null;
        private ColorBarSlider sliderLuminance = null;
        public Label label3;
        public Label lblH;
        public Label lblS;
        public Label label4;
        public Label label1;
        public Label lblL;
        private PictureBox panelHue;
        private PictureBox panelSat;
        private PictureBox panelLum;
        private System.ComponentModel.IContainer components = null;


        public frmHSL()
        {
            InitializeComponent();

            // Replaces the designer's Checked = true with the stored choice.
            checkBoxPreview.Checked = Properties.Settings.Default.PreviewHSL;
        }

        /// <summary>
        /// Shared by all three sliders, so both dependent bars are rebuilt even when only the
        /// luminance slider moved.
        /// </summary>
        private void sliderBar_Changed(object sender, EventArgs e)
        {
            lblH.Text = sliderHue.Value.ToString();
            lblS.Text = sliderSaturation.Value.ToString();
            lblL.Text = sliderLuminance.Value.ToString();
            Rebuild();
            if (checkBoxPreview.Checked == true) ShowResult();
        }

        /// <summary>
        /// Steps run in the order hue, saturation, luminance, and a slider at 0 is skipped. Each
        /// applied step disposes its input, so the caller's bitmap is disposed whenever any slider
        /// is nonzero. If all three are zero, the same instance is returned untouched. Example: a
        /// hue ExactValue of 90 gives 0.25, and a saturation ExactValue of 50 gives 0.5.
        /// </summary>
        protected override Bitmap Apply(Bitmap frame)
        {
            // find hue
            if (sliderHue.Value != 0)
            {
                float hueTurn = sliderHue.ExactValue / 360;
                Bitmap result = ColorSpace.Hue(frame, hueTurn);
                frame.Dispose(); frame = null;
                frame = result;
            }

            // find saturation
            if (sliderSaturation.Value != 0)
            {
                float saturationFactor = sliderSaturation.ExactValue / 100;
                Bitmap result = ColorSpace.Saturation(frame, saturationFactor);
                frame.Dispose(); frame = null;
                frame = result;
            }

            // find luminance
            if (sliderLuminance.Value != 0)
            {
                float luminanceFactor = sliderLuminance.ExactValue / 100;
                Bitmap result = ColorSpace.Luminance(frame, luminanceFactor);
                frame.Dispose(); frame = null;
                frame = result;
            }

            GC.WaitForPendingFinalizers();
            GC.Collect();

            return frame;
        }

        protected override void OnClosed(EventArgs e)
        {
            Properties.Settings.Default.PreviewHSL = checkBoxPreview.Checked;
            base.OnClosed(e);
        }

        private void Rebuild()
        {
            // New bitmaps are made on every call, and the previous ones are released below by
            // disposing each slider's DrawArea, which the last Rebuild set to them.
            imgSaturation = new Bitmap(barSize.Width, barSize.Height);
            imgLuminance = new Bitmap(barSize.Width, barSize.Height);
            Graphics gs = Graphics.FromImage(imgSaturation);
            float hue = sliderHue.ExactValue;
            // Draws one vertical line per x from 0 to 359, with saturation x/360 at the current
            // hue and lightness 0.5. For example, x = 180 gives saturation 0.5.
            for (int i = 0; i < 360; i++)
            {
                HSL hsl = new HSL(hue, i / 360.0f, 0.5f);
                using (Pen pen = new Pen(hsl.RGB)) gs.DrawLine(pen, i, 0, i, barSize.Height);
            }
            gs.Dispose();
            // The old bar is disposed before the new one is assigned, so each slider move replaces
            // the bitmap rather than adding another.
            if (sliderSaturation.DrawArea != null)
            {
                sliderSaturation.DrawArea.Dispose(); sliderSaturation.DrawArea = null;
            }
            sliderSaturation.DrawArea = imgSaturation; sliderSaturation.Invalidate();
            Graphics gl = Graphics.FromImage(imgLuminance);
            // Example: an ExactValue of 100 gives saturation 0.5 for the luminance bar.
            float barSaturation = sliderSaturation.ExactValue / 200;
            // Here x drives lightness instead: x = 0 is lightness 0 and x = 359 is just under 1.
            for (int i = 0; i < 360; i++)
            {
                HSL hsl = new HSL(hue, barSaturation, i / 360.0f);
                using (Pen pen = new Pen(hsl.RGB)) gl.DrawLine(pen, i, 0, i, barSize.Height);
            }
            gl.Dispose();
            if (sliderLuminance.DrawArea != null)
            {
                sliderLuminance.DrawArea.Dispose(); sliderLuminance.DrawArea = null;
            }
            sliderLuminance.DrawArea = imgLuminance; sliderLuminance.Invalidate();
        }

        private void frmHSL_Load(object sender, EventArgs e)
        {
            barSize = panelHue.Size;
            imgHue = new Bitmap(panelHue.Width, panelHue.Height);
            Graphics g = Graphics.FromImage(imgHue);
            // Hue bar: x is the hue angle in degrees, so x = 120 draws HSL(120, 0.5, 0.5). It does
            // not depend on any slider and is painted only here.
            for (int i = 0; i < 360; i++)
            {
                HSL hsl = new HSL((float)i, .5f, .5f);
                using (Pen pen = new Pen(hsl.RGB)) g.DrawLine(pen, i, 0, i, panelHue.Height);
            }
            g.Dispose();

            panelHue.Image = imgHue;

            // The slider takes the placeholder's size and position and is added to the form, and
            // the placeholder is then removed from its parent.
            sliderHue = new ColorBarSlider(360, panelHue.Size, imgHue);
            sliderHue.Left = panelHue.Left;
            sliderHue.Top = panelHue.Top;
            sliderHue.Value = 0;
            this.Controls.Add(sliderHue);
            panelHue.Parent.Controls.Remove(panelHue);
            sliderHue.ChangeValue += new EventHandler(this.sliderBar_Changed);

            // saturation
            sliderSaturation = new ColorBarSlider(200, panelSat.Size, imgSaturation);
            sliderSaturation.Left = panelSat.Left;
            sliderSaturation.Top = panelSat.Top;
            sliderSaturation.Value = 0;
            this.Controls.Add(sliderSaturation);
            panelSat.Parent.Controls.Remove(panelSat);
            sliderSaturation.ChangeValue += new EventHandler(this.sliderBar_Changed);

            // luminance
            sliderLuminance = new ColorBarSlider(200, panelLum.Size, imgLuminance);
            sliderLuminance.Left = panelLum.Left;
            sliderLuminance.Top = panelLum.Top;
            sliderLuminance.Value = 0;
            this.Controls.Add(sliderLuminance);
            panelLum.Parent.Controls.Remove(panelLum);
            sliderLuminance.ChangeValue += new EventHandler(this.sliderBar_Changed);

            // Must run after all three sliders exist, because Rebuild reads sliderHue and sliderSaturation
            // and assigns sliderSaturation and sliderLuminance.
            Rebuild();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHSL));
            this.panelLum = new System.Windows.Forms.PictureBox();
            this.panelSat = new System.Windows.Forms.PictureBox();
            this.panelHue = new System.Windows.Forms.PictureBox();
            this.lblL = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxPreview = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblS = new System.Windows.Forms.Label();
            this.lblH = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.panelLum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHue)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLum
            // 
            this.panelLum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panelLum, "panelLum");
            this.panelLum.Name = "panelLum";
            this.panelLum.TabStop = false;
            // 
            // panelSat
            // 
            this.panelSat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panelSat, "panelSat");
            this.panelSat.Name = "panelSat";
            this.panelSat.TabStop = false;
            // 
            // panelHue
            // 
            this.panelHue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.panelHue, "panelHue");
            this.panelHue.Name = "panelHue";
            this.panelHue.TabStop = false;
            // 
            // lblL
            // 
            resources.ApplyResources(this.lblL, "lblL");
            this.lblL.BackColor = System.Drawing.Color.Transparent;
            this.lblL.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblL.Name = "lblL";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.DarkBlue;
            this.label1.Name = "label1";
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
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.DarkBlue;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.DarkBlue;
            this.label3.Name = "label3";
            // 
            // lblS
            // 
            resources.ApplyResources(this.lblS, "lblS");
            this.lblS.BackColor = System.Drawing.Color.Transparent;
            this.lblS.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblS.Name = "lblS";
            // 
            // lblH
            // 
            resources.ApplyResources(this.lblH, "lblH");
            this.lblH.BackColor = System.Drawing.Color.Transparent;
            this.lblH.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblH.Name = "lblH";
            // 
            // frmHSL
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelLum);
            this.Controls.Add(this.panelSat);
            this.Controls.Add(this.panelHue);
            this.Controls.Add(this.lblL);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblS);
            this.Controls.Add(this.lblH);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHSL";
            this.Load += new System.EventHandler(this.frmHSL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelLum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
