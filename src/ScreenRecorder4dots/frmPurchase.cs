using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Licensing;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// The trial window: the days left of the free trial, a buy button, and either a button that
    /// goes on with the trial or, once it is over, one that exits.
    /// </summary>
    public class frmPurchase : Form
    {
        /// <summary>
        /// Set when the trial is over.
        /// </summary>
        public static bool RenMove = false;

        public bool btnExitVisible = false;
        public int DaysLeft;

        private Label lblMessage;
        private Button btnBuy;
        private Button btnContinue;
        private Button btnExit;

        /// <param name="startDate">The trial's first run, in the yyyyMMddHHmmss form.</param>
        /// <param name="lastRunDate">The last run, in the same form.</param>
        public frmPurchase(DisplayMessageType1 messageType, string startDate, string lastRunDate)
        {
            InitializeComponent();

            DateTime start = LicenseValidator2.ParseTimestamp(startDate);
            // Elapsed days are truncated. For example, a FreeTrialDays of "30" and a start 2.9
            // days ago give 28. int.Parse throws if FreeTrialDays is not a whole number.
            DaysLeft = int.Parse(ImageLoader.FreeTrialDays) - (int)(DateTime.Now - start).TotalDays;
            if (DaysLeft < 0) DaysLeft = 0;

            // An expired message ends the trial whatever the count, and a count of 0 is treated as
            // expired too.
            btnExitVisible = messageType == DisplayMessageType1.License_Expired || DaysLeft <= 0;
            if (btnExitVisible)
            {
                // RenMove is only ever set to true in this class.
                RenMove = true;
                lblMessage.Text = LocalizedStrings.GetLocalizedString("The trial period has expired.");
            }
            else
            {
                lblMessage.Text = string.Format(LocalizedStrings.GetLocalizedString("{0} days of the trial remaining."), DaysLeft);
            }
            // The two buttons share one position, so exactly one of them is shown.
            btnExit.Visible = btnExitVisible;
            btnContinue.Visible = !btnExitVisible;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnBuy = new System.Windows.Forms.Button();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Size = new System.Drawing.Size(336, 40);
            this.lblMessage.Name = "lblMessage";
            // 
            // btnBuy
            // 
            this.btnBuy.Location = new System.Drawing.Point(12, 64);
            this.btnBuy.Size = new System.Drawing.Size(110, 28);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Text = LocalizedStrings.GetLocalizedString("Buy");
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(238, 64);
            this.btnContinue.Size = new System.Drawing.Size(110, 28);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Text = LocalizedStrings.GetLocalizedString("Continue");
            this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(238, 64);
            this.btnExit.Size = new System.Drawing.Size(110, 28);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = LocalizedStrings.GetLocalizedString("Exit");
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmPurchase
            // 
            this.ClientSize = new System.Drawing.Size(360, 104);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "frmPurchase";
            this.Text = ImageLoader.AppName;
            this.ResumeLayout(false);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // Process.Start returns without waiting for the page to open.
            Process.Start("explorer.exe", ImageLoader.App_Buy_Web_Site);
        }
    }
}
