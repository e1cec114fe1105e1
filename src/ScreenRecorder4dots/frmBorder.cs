using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Border dialog of the All frames menu, with a preview on the frame it is given. frmMain
    /// reads the choices back through Instance after OK.
    /// </summary>
    public class frmBorder : Form
    {
        public static frmBorder Instance;

        public bool Style1 = true;
        public bool Style2;
        public bool Style3;
        public Color ColorA = Color.Black;
        public Color ColorB = Color.White;
        public Color ColorC = Color.Gray;
        public int widthA = 10;
        public int widthB = 5;
        public int widthC = 5;
        public bool Gradient;
        public Color ColorGrA = Color.Black;
        public Color ColorGrB = Color.White;
        public bool Ellipse;

        private Bitmap PreviewImage;

        internal CheckBox chkStyle1;
        internal CheckBox chkStyle2;
        internal CheckBox chkStyle3;
        internal Button btnColorA;
        internal Button btnColorB;
        internal Button btnColorC;
        internal NumericUpDown nudWidthA;
        internal NumericUpDown nudWidthB;
        internal NumericUpDown nudWidthC;
        internal CheckBox chkGradient;
        internal Button btnColorGrA;
        internal Button btnColorGrB;
        internal CheckBox chkEllipse;
        internal PictureBox picPreview;
        internal Button btnOK;
        internal Button btnCancel;

        public frmBorder(Bitmap preview)
        {
            InitializeComponent();
            // Only the most recent dialog is reachable through Instance; frmMain reads the chosen
            // fields through it after OK.
            Instance = this;

            chkStyle1.Checked = Style1; chkStyle2.Checked = Style2; chkStyle3.Checked = Style3;
            btnColorA.BackColor = ColorA; btnColorB.BackColor = ColorB; btnColorC.BackColor = ColorC;
            // The widths must lie within the up-down range of 0 to 1000, or setting Value throws.
            nudWidthA.Value = widthA; nudWidthB.Value = widthB; nudWidthC.Value = widthC;
            chkGradient.Checked = Gradient; chkEllipse.Checked = Ellipse;
            btnColorGrA.BackColor = ColorGrA; btnColorGrB.BackColor = ColorGrB;
            // Set last: until then the controls are being filled from the fields.
            PreviewImage = preview;
            ShowPreview(null, null);
        }

        /// <summary>
        /// Reads the controls into the public fields and draws the borders on a copy of the
        /// preview frame.
        /// </summary>
        private void ShowPreview(object sender, EventArgs e)
        {
            // The constructor's control assignments fire this handler; while PreviewImage is still
            // null it returns here, so half-filled controls never overwrite the fields.
            if (PreviewImage == null) return;
            Style1 = chkStyle1.Checked; Style2 = chkStyle2.Checked; Style3 = chkStyle3.Checked;
            ColorA = btnColorA.BackColor; ColorB = btnColorB.BackColor; ColorC = btnColorC.BackColor;
            widthA = (int)nudWidthA.Value; widthB = (int)nudWidthB.Value; widthC = (int)nudWidthC.Value;
            Gradient = chkGradient.Checked; Ellipse = chkEllipse.Checked;
            ColorGrA = btnColorGrA.BackColor; ColorGrB = btnColorGrB.BackColor;

            Image old = picPreview.Image;
            // The borders are drawn on a clone, so PreviewImage stays unchanged across redraws. An
            // unchecked style is passed with width 0.
            picPreview.Image = BorderRenderer.ShowBorders((Bitmap)PreviewImage.Clone(), Style1, Style2, Style3,
                ColorA, ColorB, ColorC, Style1 ? widthA : 0, Style2 ? widthB : 0, Style3 ? widthC : 0,
                Gradient, ColorGrA, ColorGrB, Ellipse);
            // The previous preview is disposed only after the new one is shown, so the picture box
            // never holds a disposed image.
            if (old != null) old.Dispose();
        }

        private void OnColorClick(object sender, EventArgs e)
        {
            // Only buttons are wired to this handler, so the cast holds.
            Button b = (Button)sender;
            ColorDialog cd = new ColorDialog();
            cd.Color = b.BackColor;
            cd.FullOpen = true;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                b.BackColor = cd.Color;
                ShowPreview(null, null);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            if (picPreview.Image != null) picPreview.Image.Dispose();
            picPreview.Image = null;
            // The dialog owns the bitmap it was given; the caller must not use it after the dialog
            // closes.
            PreviewImage.Dispose();
            base.OnClosed(e);
        }

        private void InitializeComponent()
        {
            this.chkStyle1 = new System.Windows.Forms.CheckBox();
            this.chkStyle2 = new System.Windows.Forms.CheckBox();
            this.chkStyle3 = new System.Windows.Forms.CheckBox();
            this.btnColorA = new System.Windows.Forms.Button();
            this.btnColorB = new System.Windows.Forms.Button();
            this.btnColorC = new System.Windows.Forms.Button();
            this.nudWidthA = new System.Windows.Forms.NumericUpDown();
            this.nudWidthB = new System.Windows.Forms.NumericUpDown();
            this.nudWidthC = new System.Windows.Forms.NumericUpDown();
            this.chkGradient = new System.Windows.Forms.CheckBox();
            this.btnColorGrA = new System.Windows.Forms.Button();
            this.btnColorGrB = new System.Windows.Forms.Button();
            this.chkEllipse = new System.Windows.Forms.CheckBox();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidthA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidthB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidthC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // chkStyle1, btnColorA, nudWidthA
            // 
            this.chkStyle1.Location = new System.Drawing.Point(12, 12);
            this.chkStyle1.Size = new System.Drawing.Size(90, 24);
            this.chkStyle1.Text = "Border 1";
            this.chkStyle1.CheckedChanged += new System.EventHandler(this.ShowPreview);
            this.btnColorA.Location = new System.Drawing.Point(106, 12);
            this.btnColorA.Size = new System.Drawing.Size(40, 24);
            this.btnColorA.Click += new System.EventHandler(this.OnColorClick);
            this.nudWidthA.Location = new System.Drawing.Point(152, 14);
            this.nudWidthA.Size = new System.Drawing.Size(60, 20);
            this.nudWidthA.Maximum = new decimal(1000);
            this.nudWidthA.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // chkStyle2, btnColorB, nudWidthB
            // 
            this.chkStyle2.Location = new System.Drawing.Point(12, 42);
            this.chkStyle2.Size = new System.Drawing.Size(90, 24);
            this.chkStyle2.Text = "Border 2";
            this.chkStyle2.CheckedChanged += new System.EventHandler(this.ShowPreview);
            this.btnColorB.Location = new System.Drawing.Point(106, 42);
            this.btnColorB.Size = new System.Drawing.Size(40, 24);
            this.btnColorB.Click += new System.EventHandler(this.OnColorClick);
            this.nudWidthB.Location = new System.Drawing.Point(152, 44);
            this.nudWidthB.Size = new System.Drawing.Size(60, 20);
            this.nudWidthB.Maximum = new decimal(1000);
            this.nudWidthB.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // chkStyle3, btnColorC, nudWidthC
            // 
            this.chkStyle3.Location = new System.Drawing.Point(12, 72);
            this.chkStyle3.Size = new System.Drawing.Size(90, 24);
            this.chkStyle3.Text = "Border 3";
            this.chkStyle3.CheckedChanged += new System.EventHandler(this.ShowPreview);
            this.btnColorC.Location = new System.Drawing.Point(106, 72);
            this.btnColorC.Size = new System.Drawing.Size(40, 24);
            this.btnColorC.Click += new System.EventHandler(this.OnColorClick);
            this.nudWidthC.Location = new System.Drawing.Point(152, 74);
            this.nudWidthC.Size = new System.Drawing.Size(60, 20);
            this.nudWidthC.Maximum = new decimal(1000);
            this.nudWidthC.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // chkGradient, btnColorGrA, btnColorGrB
            // 
            this.chkGradient.Location = new System.Drawing.Point(12, 108);
            this.chkGradient.Size = new System.Drawing.Size(90, 24);
            this.chkGradient.Text = "Gradient";
            this.chkGradient.CheckedChanged += new System.EventHandler(this.ShowPreview);
            this.btnColorGrA.Location = new System.Drawing.Point(106, 108);
            this.btnColorGrA.Size = new System.Drawing.Size(40, 24);
            this.btnColorGrA.Click += new System.EventHandler(this.OnColorClick);
            this.btnColorGrB.Location = new System.Drawing.Point(152, 108);
            this.btnColorGrB.Size = new System.Drawing.Size(40, 24);
            this.btnColorGrB.Click += new System.EventHandler(this.OnColorClick);
            // 
            // chkEllipse
            // 
            this.chkEllipse.Location = new System.Drawing.Point(12, 138);
            this.chkEllipse.Size = new System.Drawing.Size(90, 24);
            this.chkEllipse.Text = "Ellipse";
            this.chkEllipse.CheckedChanged += new System.EventHandler(this.ShowPreview);
            // 
            // picPreview
            // 
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreview.Location = new System.Drawing.Point(226, 12);
            this.picPreview.Size = new System.Drawing.Size(320, 200);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPreview.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(390, 222);
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(471, 222);
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.Text = "Cancel";
            // 
            // frmBorder
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(558, 260);
            this.Controls.Add(this.chkStyle1);
            this.Controls.Add(this.btnColorA);
            this.Controls.Add(this.nudWidthA);
            this.Controls.Add(this.chkStyle2);
            this.Controls.Add(this.btnColorB);
            this.Controls.Add(this.nudWidthB);
            this.Controls.Add(this.chkStyle3);
            this.Controls.Add(this.btnColorC);
            this.Controls.Add(this.nudWidthC);
            this.Controls.Add(this.chkGradient);
            this.Controls.Add(this.btnColorGrA);
            this.Controls.Add(this.btnColorGrB);
            this.Controls.Add(this.chkEllipse);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBorder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Border";
            ((System.ComponentModel.ISupportInitialize)(this.nudWidthA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidthB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidthC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
