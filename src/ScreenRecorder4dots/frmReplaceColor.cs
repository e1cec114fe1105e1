using System;
using System.Drawing;
using System.Windows.Forms;
using ScreenRecorder4dots.Properties;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Colour picker window. Clicking the from or to colour starts pick mode 1 or 2; frmMain then
    /// fills that colour and the zoomed view picPickColor from the point under the mouse on the
    /// frame, until the next mouse up. Instance is null while no such window is open.
    /// </summary>
    public class frmReplaceColor : Form
    {
        public static frmReplaceColor Instance;

        public Label lblFromColor;
        public Label lblToColor;
        public PictureBox picPickColor;
        private Button btnClose;

        public frmReplaceColor()
        {
            InitializeComponent();
            // Set only after InitializeComponent, so Instance always has its labels and picture
            // box.
            Instance = this;
        }

        private void OnFromColorClick(object sender, EventArgs e)
        {
            Settings.Default.PickColorMode = 1;
        }

        private void OnToColorClick(object sender, EventArgs e)
        {
            Settings.Default.PickColorMode = 2;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Instance = null;
            // Mode 0 stops frmMain from picking into a window that is closing.
            Settings.Default.PickColorMode = 0;
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.lblFromColor = new System.Windows.Forms.Label();
            this.lblToColor = new System.Windows.Forms.Label();
            this.picPickColor = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picPickColor)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFromColor
            // 
            this.lblFromColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFromColor.Location = new System.Drawing.Point(12, 12);
            this.lblFromColor.Size = new System.Drawing.Size(80, 40);
            this.lblFromColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFromColor.Click += new System.EventHandler(this.OnFromColorClick);
            // 
            // lblToColor
            // 
            this.lblToColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblToColor.Location = new System.Drawing.Point(12, 60);
            this.lblToColor.Size = new System.Drawing.Size(80, 40);
            this.lblToColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblToColor.Click += new System.EventHandler(this.OnToColorClick);
            // 
            // picPickColor
            // 
            this.picPickColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPickColor.Location = new System.Drawing.Point(104, 12);
            this.picPickColor.Size = new System.Drawing.Size(88, 88);
            this.picPickColor.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(117, 110);
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(delegate { Close(); });
            // 
            // frmReplaceColor
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(204, 146);
            this.Controls.Add(this.lblFromColor);
            this.Controls.Add(this.lblToColor);
            this.Controls.Add(this.picPickColor);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmReplaceColor";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Text = "Pick color";
            ((System.ComponentModel.ISupportInitialize)(this.picPickColor)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
