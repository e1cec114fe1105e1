using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Canvas size dialog of the All frames menu. frmMain reads the choices back through
    /// Instance after OK.
    /// </summary>
    public class frmCanvas : Form
    {
        public static frmCanvas Instance;

        public float width;
        public float height;
        public Color BackgroundColor = Color.White;
        public bool KeepRatio;
        public bool Pixels = true;
        public bool Percentage;
        public bool Inches;
        public bool Cm;
        public bool Points;

        private int OriginalWidth;
        private int OriginalHeight;

        internal NumericUpDown nudWidth;
        internal NumericUpDown nudHeight;
        internal RadioButton rbPixels;
        internal RadioButton rbPercentage;
        internal RadioButton rbInches;
        internal RadioButton rbCm;
        internal RadioButton rbPoints;
        internal CheckBox chkKeepRatio;
        internal Button btnColor;
        internal Button btnOK;
        internal Button btnCancel;
        private Label lblWidth;
        private Label lblHeight;
        private GroupBox grpUnit;

        public frmCanvas(int width, int height)
        {
            InitializeComponent();
            Instance = this;
            OriginalWidth = width;
            OriginalHeight = height;
            // Sizes above 100000 make this throw, because Value must stay within the up-down
            // range.
            nudWidth.Value = width;
            nudHeight.Value = height;
            btnColor.BackColor = BackgroundColor;
        }

        /// <summary>
        /// Shows the starting size in the unit just chosen. Example: 960 px is 10 inches or
        /// 720 points at 96 dpi, and 100 in percentage.
        /// </summary>
        private void OnUnitChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being cleared and the one being checked;
            // the cleared one is skipped so the conversion runs once.
            if (!((RadioButton)sender).Checked) return;
            float factor = 1;
            if (rbInches.Checked) factor = 1 / CanvasResizer.Dpi;
            else if (rbCm.Checked) factor = 2.54f / CanvasResizer.Dpi;
            else if (rbPoints.Checked) factor = 72f / CanvasResizer.Dpi;

            if (rbPercentage.Checked)
            {
                nudWidth.Value = 100;
                nudHeight.Value = 100;
            }
            else
            {
                // The value is always converted from the starting pixel size, so switching units
                // back and forth does not pile up rounding. Any value typed in before is replaced.
                nudWidth.Value = (decimal)Math.Round(OriginalWidth * factor, 2);
                nudHeight.Value = (decimal)Math.Round(OriginalHeight * factor, 2);
            }
        }

        private void OnKeepRatioChanged(object sender, EventArgs e)
        {
            // With the ratio kept the height follows the width, so it is not entered.
            nudHeight.Enabled = !chkKeepRatio.Checked;
        }

        private void OnColorClick(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.Color = btnColor.BackColor;
            cd.FullOpen = true;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                btnColor.BackColor = cd.Color;
            }
        }

        private void OnOKClick(object sender, EventArgs e)
        {
            // The width and height are in the chosen unit, not pixels. The fields change only on
            // OK; Cancel leaves the defaults.
            width = (float)nudWidth.Value;
            height = (float)nudHeight.Value;
            BackgroundColor = btnColor.BackColor;
            KeepRatio = chkKeepRatio.Checked;
            Pixels = rbPixels.Checked;
            Percentage = rbPercentage.Checked;
            Inches = rbInches.Checked;
            Cm = rbCm.Checked;
            Points = rbPoints.Checked;
            // btnOK has no DialogResult of its own, so setting it here is what closes the dialog
            // with OK.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.grpUnit = new System.Windows.Forms.GroupBox();
            this.rbPixels = new System.Windows.Forms.RadioButton();
            this.rbPercentage = new System.Windows.Forms.RadioButton();
            this.rbInches = new System.Windows.Forms.RadioButton();
            this.rbCm = new System.Windows.Forms.RadioButton();
            this.rbPoints = new System.Windows.Forms.RadioButton();
            this.chkKeepRatio = new System.Windows.Forms.CheckBox();
            this.btnColor = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.grpUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(12, 14);
            this.lblWidth.Size = new System.Drawing.Size(60, 20);
            this.lblWidth.Text = "Width";
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(12, 42);
            this.lblHeight.Size = new System.Drawing.Size(60, 20);
            this.lblHeight.Text = "Height";
            // 
            // nudWidth
            // 
            this.nudWidth.DecimalPlaces = 2;
            this.nudWidth.Maximum = new decimal(100000);
            this.nudWidth.Location = new System.Drawing.Point(78, 12);
            this.nudWidth.Size = new System.Drawing.Size(100, 20);
            this.nudWidth.Name = "nudWidth";
            // 
            // nudHeight
            // 
            this.nudHeight.DecimalPlaces = 2;
            this.nudHeight.Maximum = new decimal(100000);
            this.nudHeight.Location = new System.Drawing.Point(78, 40);
            this.nudHeight.Size = new System.Drawing.Size(100, 20);
            this.nudHeight.Name = "nudHeight";
            // 
            // grpUnit
            // 
            this.grpUnit.Controls.Add(this.rbPixels);
            this.grpUnit.Controls.Add(this.rbPercentage);
            this.grpUnit.Controls.Add(this.rbInches);
            this.grpUnit.Controls.Add(this.rbCm);
            this.grpUnit.Controls.Add(this.rbPoints);
            this.grpUnit.Location = new System.Drawing.Point(196, 6);
            this.grpUnit.Size = new System.Drawing.Size(120, 140);
            this.grpUnit.Text = "Unit";
            // 
            // rbPixels
            // 
            this.rbPixels.Checked = true;
            this.rbPixels.Location = new System.Drawing.Point(10, 18);
            this.rbPixels.Size = new System.Drawing.Size(100, 22);
            this.rbPixels.Text = "Pixels";
            this.rbPixels.CheckedChanged += new System.EventHandler(this.OnUnitChanged);
            // 
            // rbPercentage
            // 
            this.rbPercentage.Location = new System.Drawing.Point(10, 41);
            this.rbPercentage.Size = new System.Drawing.Size(100, 22);
            this.rbPercentage.Text = "Percentage";
            this.rbPercentage.CheckedChanged += new System.EventHandler(this.OnUnitChanged);
            // 
            // rbInches
            // 
            this.rbInches.Location = new System.Drawing.Point(10, 64);
            this.rbInches.Size = new System.Drawing.Size(100, 22);
            this.rbInches.Text = "Inches";
            this.rbInches.CheckedChanged += new System.EventHandler(this.OnUnitChanged);
            // 
            // rbCm
            // 
            this.rbCm.Location = new System.Drawing.Point(10, 87);
            this.rbCm.Size = new System.Drawing.Size(100, 22);
            this.rbCm.Text = "Cm";
            this.rbCm.CheckedChanged += new System.EventHandler(this.OnUnitChanged);
            // 
            // rbPoints
            // 
            this.rbPoints.Location = new System.Drawing.Point(10, 110);
            this.rbPoints.Size = new System.Drawing.Size(100, 22);
            this.rbPoints.Text = "Points";
            this.rbPoints.CheckedChanged += new System.EventHandler(this.OnUnitChanged);
            // 
            // chkKeepRatio
            // 
            this.chkKeepRatio.Location = new System.Drawing.Point(12, 70);
            this.chkKeepRatio.Size = new System.Drawing.Size(170, 22);
            this.chkKeepRatio.Text = "Keep ratio";
            this.chkKeepRatio.CheckedChanged += new System.EventHandler(this.OnKeepRatioChanged);
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(12, 100);
            this.btnColor.Size = new System.Drawing.Size(166, 26);
            this.btnColor.Text = "Background color";
            this.btnColor.Click += new System.EventHandler(this.OnColorClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(160, 156);
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.OnOKClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(241, 156);
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.Text = "Cancel";
            // 
            // frmCanvas
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(328, 192);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.nudWidth);
            this.Controls.Add(this.nudHeight);
            this.Controls.Add(this.grpUnit);
            this.Controls.Add(this.chkKeepRatio);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCanvas";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Canvas";
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.grpUnit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
