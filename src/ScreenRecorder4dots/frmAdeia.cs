using System;
using System.Diagnostics;
using System.Windows.Forms;
using Licensing;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// The licence window: shows whether a licence key was read and, with the buy button, opens
    /// the buy page. It takes no key; the licence itself is read by the licence check.
    /// </summary>
    public class frmAdeia : CustomForm2
    {
        private Label lblLicense;
        private Label lblKey;
        private Button btnBuy;
        private Button btnClose;

        public frmAdeia()
        {
            InitializeComponent();

            if (ImageLoader.IsRegistered)
            {
                lblLicense.Text = LocalizedStrings.GetLocalizedString("Registered to");
                // The key label is filled only for a registered copy; when unregistered it keeps
                // whatever text the designer gave it.
                lblKey.Text = frmAbout.LicenseKey;
            }
            else
            {
                lblLicense.Text = LocalizedStrings.GetLocalizedString("Unregistered");
            }
        }

        private void InitializeComponent()
        {
            this.lblLicense = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.btnBuy = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLicense
            // 
            this.lblLicense.Location = new System.Drawing.Point(12, 12);
            this.lblLicense.Size = new System.Drawing.Size(336, 20);
            this.lblLicense.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblLicense.Name = "lblLicense";
            // 
            // lblKey
            // 
            this.lblKey.Location = new System.Drawing.Point(12, 36);
            this.lblKey.Size = new System.Drawing.Size(336, 20);
            this.lblKey.Name = "lblKey";
            // 
            // btnBuy
            // 
            this.btnBuy.BackColor = System.Drawing.Color.Gold;
            this.btnBuy.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnBuy.Image = ImageResources.cart_icon_b_24;
            this.btnBuy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuy.Location = new System.Drawing.Point(12, 68);
            this.btnBuy.Size = new System.Drawing.Size(110, 28);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Text = LocalizedStrings.GetLocalizedString("Buy");
            this.btnBuy.UseVisualStyleBackColor = false;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(238, 68);
            this.btnClose.Size = new System.Drawing.Size(110, 28);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = LocalizedStrings.GetLocalizedString("Close");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // frmAdeia
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(360, 108);
            this.Controls.Add(this.lblLicense);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmAdeia";
            this.Text = ImageLoader.AppName;
            this.ResumeLayout(false);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // The buy page address is passed as an argument to explorer.exe rather than started as
            // a process itself.
            Process.Start("explorer.exe", ImageLoader.App_Buy_Web_Site);
        }
    }
}
