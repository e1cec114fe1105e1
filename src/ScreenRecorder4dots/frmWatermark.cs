using System;
using System.Drawing;
using System.Windows.Forms;
using Licensing;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Watermark dialog of the All frames menu, with a preview on the frame it is given. frmMain
    /// reads the choices back through Instance after OK (see WatermarkRenderer for their
    /// meaning).
    /// </summary>
    public class frmWatermark : Form
    {
        public static frmWatermark Instance;

        public int Position = 8;
        public int opacity = 50;
        public int X;
        public int Y;
        public Image WaterMarkImage;

        private Bitmap PreviewImage;

        internal ComboBox cboPosition;
        public NumericUpDown nudSize;
        internal TrackBar trkOpacity;
        internal NumericUpDown nudX;
        internal NumericUpDown nudY;
        internal Button btnBrowse;
        internal Label lblFile;
        internal PictureBox picPreview;
        internal Button btnOK;
        internal Button btnCancel;
        private Label lblPosition;
        private Label lblSize;
        private Label lblOpacity;
        private Label lblXY;

        public frmWatermark(Bitmap preview)
        {
            InitializeComponent();
            // The most recently built dialog replaces any earlier one in Instance.
            Instance = this;
            // Setting these raises ShowPreview before PreviewImage is set; the null check at its
            // top makes those early calls return.
            cboPosition.SelectedIndex = Position;
            trkOpacity.Value = opacity;
            PreviewImage = preview;
            ShowPreview(null, null);
        }

        /// <summary>
        /// Reads the controls into the public fields and draws the watermark on a copy of the
        /// preview frame. OK is possible once a watermark picture was chosen.
        /// </summary>
        private void ShowPreview(object sender, EventArgs e)
        {
            if (PreviewImage == null) return;
            Position = cboPosition.SelectedIndex;
            opacity = trkOpacity.Value;
            X = (int)nudX.Value;
            Y = (int)nudY.Value;
            // Index 9 is "At X, Y", and X and Y matter only there.
            nudX.Enabled = nudY.Enabled = Position == 9;
            btnOK.Enabled = WaterMarkImage != null;

            Image old = picPreview.Image;
            // Drawing goes on a clone, so PreviewImage stays the unmarked frame for the next
            // change.
            Bitmap bmp = (Bitmap)PreviewImage.Clone();
            picPreview.Image = WaterMarkImage == null ? bmp
                : WatermarkRenderer.ShowImage(bmp, Position, (int)nudSize.Value, opacity, X, Y, WaterMarkImage);
            if (old != null) old.Dispose();
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                LoadWatermark(ofd.FileName);
            }
        }

        internal void LoadWatermark(string fileName)
        {
            // The previous watermark picture is disposed when another is chosen.
            if (WaterMarkImage != null) WaterMarkImage.Dispose();
            WaterMarkImage = ImageLoader.ImageFromFile(fileName);
            lblFile.Text = System.IO.Path.GetFileName(fileName);
            ShowPreview(null, null);
        }

        protected override void OnClosed(EventArgs e)
        {
            // WaterMarkImage stays: frmMain draws it on every frame after the dialog closed.
            if (picPreview.Image != null) picPreview.Image.Dispose();
            picPreview.Image = null;
            // The dialog owns the bitmap it was given and disposes it on close; callers must not
            // use that bitmap afterwards.
            PreviewImage.Dispose();
            base.OnClosed(e);
        }

        private void InitializeComponent()
        {
            this.lblPosition = new System.Windows.Forms.Label();
            this.cboPosition = new System.Windows.Forms.ComboBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.lblOpacity = new System.Windows.Forms.Label();
            this.trkOpacity = new System.Windows.Forms.TrackBar();
            this.lblXY = new System.Windows.Forms.Label();
            this.nudX = new System.Windows.Forms.NumericUpDown();
            this.nudY = new System.Windows.Forms.NumericUpDown();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblFile = new System.Windows.Forms.Label();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBrowse, lblFile
            // 
            this.btnBrowse.Location = new System.Drawing.Point(12, 12);
            this.btnBrowse.Size = new System.Drawing.Size(90, 24);
            this.btnBrowse.Text = "Image...";
            this.btnBrowse.Click += new System.EventHandler(this.OnBrowseClick);
            this.lblFile.Location = new System.Drawing.Point(108, 16);
            this.lblFile.Size = new System.Drawing.Size(120, 20);
            // 
            // lblPosition, cboPosition
            // 
            this.lblPosition.Location = new System.Drawing.Point(12, 46);
            this.lblPosition.Size = new System.Drawing.Size(70, 20);
            this.lblPosition.Text = "Position";
            this.cboPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPosition.Items.AddRange(new object[] {
            "Top left", "Top center", "Top right",
            "Middle left", "Center", "Middle right",
            "Bottom left", "Bottom center", "Bottom right",
            "At X, Y"});
            this.cboPosition.Location = new System.Drawing.Point(88, 44);
            this.cboPosition.Size = new System.Drawing.Size(140, 21);
            this.cboPosition.SelectedIndexChanged += new System.EventHandler(this.ShowPreview);
            // 
            // lblSize, nudSize
            // 
            this.lblSize.Location = new System.Drawing.Point(12, 76);
            this.lblSize.Size = new System.Drawing.Size(70, 20);
            this.lblSize.Text = "Size %";
            this.nudSize.Location = new System.Drawing.Point(88, 74);
            this.nudSize.Size = new System.Drawing.Size(70, 20);
            this.nudSize.Minimum = new decimal(1);
            this.nudSize.Maximum = new decimal(1000);
            this.nudSize.Value = new decimal(100);
            this.nudSize.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // lblOpacity, trkOpacity
            // 
            this.lblOpacity.Location = new System.Drawing.Point(12, 106);
            this.lblOpacity.Size = new System.Drawing.Size(70, 20);
            this.lblOpacity.Text = "Opacity";
            this.trkOpacity.Location = new System.Drawing.Point(88, 102);
            this.trkOpacity.Size = new System.Drawing.Size(140, 45);
            this.trkOpacity.Maximum = 100;
            this.trkOpacity.TickFrequency = 10;
            this.trkOpacity.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // lblXY, nudX, nudY
            // 
            this.lblXY.Location = new System.Drawing.Point(12, 154);
            this.lblXY.Size = new System.Drawing.Size(70, 20);
            this.lblXY.Text = "X, Y";
            this.nudX.Location = new System.Drawing.Point(88, 152);
            this.nudX.Size = new System.Drawing.Size(66, 20);
            this.nudX.Maximum = new decimal(100000);
            this.nudX.ValueChanged += new System.EventHandler(this.ShowPreview);
            this.nudY.Location = new System.Drawing.Point(162, 152);
            this.nudY.Size = new System.Drawing.Size(66, 20);
            this.nudY.Maximum = new decimal(100000);
            this.nudY.ValueChanged += new System.EventHandler(this.ShowPreview);
            // 
            // picPreview
            // 
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreview.Location = new System.Drawing.Point(242, 12);
            this.picPreview.Size = new System.Drawing.Size(320, 200);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPreview.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(406, 222);
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(487, 222);
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.Text = "Cancel";
            // 
            // frmWatermark
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(574, 260);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.cboPosition);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.nudSize);
            this.Controls.Add(this.lblOpacity);
            this.Controls.Add(this.trkOpacity);
            this.Controls.Add(this.lblXY);
            this.Controls.Add(this.nudX);
            this.Controls.Add(this.nudY);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWatermark";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Watermark";
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
