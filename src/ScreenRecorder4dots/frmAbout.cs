/*
 * About dialog that shows the app version, web site and registration state. It also offers links
 * and buttons that open web pages through explorer.exe or open a frmAdeia dialog.
 * InitializeComponent builds and wires the controls. frmAbout_Load then fills in the text from
 * ImageLoader and the static LicenseKey, so the key has to be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Licensing;

namespace ScreenRecorder4dots
{
    public class frmAbout : CustomForm2
    {

        #region Designer

        System.Windows.Forms.Label lblm1;

        private System.Windows.Forms.Button btnExit;

        System.Windows.Forms.PictureBox pictBullet1;
        URLLinkLabel linkVista;

        System.Windows.Forms.Label lbw1;
        System.Windows.Forms.Label lbw2;
        URLLinkLabel linkScreenRecorder;

        NiceLine n1;
        NiceLine n2;
        System.Windows.Forms.Label lbv1;
        URLLinkLabel lPurchase;
        System.Windows.Forms.Button btnAdd;
        System.Windows.Forms.Label lblLicNo;
        System.Windows.Forms.Button btnGetAdeia;
        NiceLine n3;
        System.Windows.Forms.Label lCopyright;
        System.Windows.Forms.Label lCopyright2;
        NiceLine nice1;

        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates each control, applies its layout and text from the form's resource file by name,
        /// wires the click handlers and frmAbout_Load, and adds everything between SuspendLayout
        /// and ResumeLayout so layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.n2 = new NiceLine();
            this.n1 = new NiceLine();
            this.lbw2 = new System.Windows.Forms.Label();
            this.linkScreenRecorder = new URLLinkLabel();
            this.lbw1 = new System.Windows.Forms.Label();
            this.linkVista = new URLLinkLabel();
            this.pictBullet1 = new System.Windows.Forms.PictureBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblm1 = new System.Windows.Forms.Label();
            this.lCopyright = new System.Windows.Forms.Label();
            this.lPurchase = new URLLinkLabel();
            this.lCopyright2 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lbv1 = new System.Windows.Forms.Label();
            this.n3 = new NiceLine();
            this.lblLicNo = new System.Windows.Forms.Label();
            this.btnGetAdeia = new System.Windows.Forms.Button();
            this.nice1 = new NiceLine();
            ((System.ComponentModel.ISupportInitialize)(this.pictBullet1)).BeginInit();
            this.SuspendLayout();
            // 
            // n2
            // 
            this.n2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.n2, "n2");
            this.n2.Name = "n2";
            // 
            // n1
            // 
            this.n1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.n1, "n1");
            this.n1.Name = "n1";
            // 
            // lbw2
            // 
            resources.ApplyResources(this.lbw2, "lbw2");
            this.lbw2.BackColor = System.Drawing.Color.Transparent;
            this.lbw2.Name = "lbw2";
            // 
            // linkScreenRecorder
            // 
            resources.ApplyResources(this.linkScreenRecorder, "linkScreenRecorder");
            this.linkScreenRecorder.BackColor = System.Drawing.Color.Transparent;
            this.linkScreenRecorder.Name = "linkScreenRecorder";
            this.linkScreenRecorder.TabStop = true;
            this.linkScreenRecorder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbw2_LinkClicked);
            // 
            // lbw1
            // 
            resources.ApplyResources(this.lbw1, "lbw1");
            this.lbw1.BackColor = System.Drawing.Color.Transparent;
            this.lbw1.Name = "lbw1";
            // 
            // linkVista
            // 
            resources.ApplyResources(this.linkVista, "linkVista");
            this.linkVista.BackColor = System.Drawing.Color.Transparent;
            this.linkVista.Name = "linkVista";
            this.linkVista.TabStop = true;
            this.linkVista.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkVista_LinkClicked);
            // 
            // pictBullet1
            // 
            this.pictBullet1.BackColor = System.Drawing.Color.White;
            this.pictBullet1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictBullet1.Image = ImageResources.bullet_ball_glass_blue;
            resources.ApplyResources(this.pictBullet1, "pictBullet1");
            this.pictBullet1.Name = "pictBullet1";
            this.pictBullet1.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.Image = ImageResources.exit;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblm1
            // 
            this.lblm1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblm1, "lblm1");
            this.lblm1.Name = "lblm1";
            // 
            // lCopyright
            // 
            resources.ApplyResources(this.lCopyright, "lCopyright");
            this.lCopyright.BackColor = System.Drawing.Color.Transparent;
            this.lCopyright.ForeColor = System.Drawing.Color.DarkBlue;
            this.lCopyright.Name = "lCopyright";
            // 
            // lPurchase
            // 
            resources.ApplyResources(this.lPurchase, "lPurchase");
            this.lPurchase.BackColor = System.Drawing.Color.Transparent;
            this.lPurchase.Name = "lPurchase";
            this.lPurchase.TabStop = true;
            // 
            // lCopyright2
            // 
            resources.ApplyResources(this.lCopyright2, "lCopyright2");
            this.lCopyright2.BackColor = System.Drawing.Color.Transparent;
            this.lCopyright2.ForeColor = System.Drawing.Color.DarkBlue;
            this.lCopyright2.Name = "lCopyright2";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Gold;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnAdd.Image = ImageResources.cart_icon_b_24;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbv1
            // 
            resources.ApplyResources(this.lbv1, "lbv1");
            this.lbv1.BackColor = System.Drawing.Color.Transparent;
            this.lbv1.Name = "lbv1";
            // 
            // btnGetAdeia
            // 
            this.btnGetAdeia.Image = ImageResources.key1;
            resources.ApplyResources(this.btnGetAdeia, "btnGetAdeia");
            this.btnGetAdeia.Name = "btnGetAdeia";
            this.btnGetAdeia.UseVisualStyleBackColor = true;
            this.btnGetAdeia.Click += new System.EventHandler(this.btnGetAdeia_Click);
            // 
            // n3
            // 
            this.n3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.n3, "n3");
            this.n3.Name = "n3";
            // 
            // lblLicNo
            // 
            resources.ApplyResources(this.lblLicNo, "lblLicNo");
            this.lblLicNo.BackColor = System.Drawing.Color.Transparent;
            this.lblLicNo.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblLicNo.Name = "lblLicNo";
            // 
            // nice1
            // 
            this.nice1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.nice1, "nice1");
            this.nice1.Name = "nice1";
            // 
            // frmAbout
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nice1);
            this.Controls.Add(this.lCopyright2);
            this.Controls.Add(this.lCopyright);
            this.Controls.Add(this.n3);
            this.Controls.Add(this.btnGetAdeia);
            this.Controls.Add(this.lblLicNo);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lbv1);
            this.Controls.Add(this.lPurchase);
            this.Controls.Add(this.n2);
            this.Controls.Add(this.n1);
            this.Controls.Add(this.lbw2);
            this.Controls.Add(this.linkScreenRecorder);
            this.Controls.Add(this.lbw1);
            this.Controls.Add(this.linkVista);
            this.Controls.Add(this.pictBullet1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblm1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictBullet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion




        public frmAbout()
        {
            InitializeComponent();
        }




        public static string StatusText = "";
        public static string[] bufluf = new string[5];
        public static List<string> lstbufluf = new List<string>();
        /// <summary>
        /// Static, so every instance shares it; it is read only at load, so a change made after the
        /// form opens is not shown.
        /// </summary>
        public static string LicenseKey = "";




        /// <summary>
        /// If either RenMove flag is true, the form shows Unregistered whatever LicenseKey holds.
        /// Otherwise an empty key shows Unregistered with the purchase buttons visible. A non-empty
        /// key shows "Registered to" with the key in lCopyright2 and hides btnAdd and btnGetAdeia.
        /// </summary>
        void frmAbout_Load(object sender, EventArgs e)
        {
            lblm1.Text = ImageLoader.App_Version + "";
            lPurchase.Text = ImageLoader.App_Web_Site;
            bool check = (SettingsHelper.RenMove) || (frmPurchase.RenMove);
            if (!check)
            {
                check = LicenseKey == (string.Empty);
                if (check)
                {
                    lblLicNo.Text = LocalizedStrings.GetLocalizedString("Unregistered");
                }
                else
                {
                    lblLicNo.Text = LocalizedStrings.GetLocalizedString("Registered to");
                }
                lCopyright2.Text = LicenseKey;
                check = LicenseKey != (string.Empty);
                if (check)
                {
                    btnGetAdeia.Visible = false;
                    btnAdd.Visible = false;
                }
            }
            else
            {
                lblLicNo.Text = LocalizedStrings.GetLocalizedString("Unregistered");
            }
        }


        void btnExit_Click(object sender, EventArgs e)
        {

            // Setting DialogResult on a modal form closes it and returns OK to the ShowDialog
            // caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Wired to linkScreenRecorder, not to the lbw2 label; the address is passed to
        /// explorer.exe to open.
        /// </summary>
        private void lbw2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("explorer.exe", "https://www.product-site.example");
        }

        private void linkVista_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("explorer.exe", "http://www.partner-site.example/#vista");
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", ImageLoader.App_Buy_Web_Site);
        }
        private void btnGetAdeia_Click(object sender, EventArgs e)
        {
            // Shown modally, so this dialog waits until frmAdeia closes.
            frmAdeia frm = new frmAdeia();
            DialogResult res = frm.ShowDialog();
        }



    }
}
