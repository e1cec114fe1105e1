using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ScreenRecorder4dots.Properties;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Chooses the video format of the export: one of the extensions from which ffmpeg picks its
    /// container and codecs. OK stores the choice in Settings.OutputFormat, which the form offers
    /// the next time; silent (the export) only reads it back without being seen.
    /// </summary>
    public class frmOutputFormat : CustomForm2
    {
        /// <summary>
        /// The first entry is the fallback: a saved format not in this list selects mp4.
        /// </summary>
        private static readonly string[] Formats = new string[] { "mp4", "avi", "mkv", "mov", "wmv" };

        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cboFormat;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The extension has no leading dot, as in "mp4". The constructor fills it from the saved
        /// choice, so it holds a value even if OK is never clicked.
        /// </summary>
        public string Extension = Formats[0];

        public frmOutputFormat(bool silent)
        {
            InitializeComponent();

            cboFormat.Items.AddRange(Formats);
            // IndexOf returns -1 for a value not in the list, such as null or "MP4", and Max turns
            // that into 0.
            int index = Array.IndexOf(Formats, Settings.Default.OutputFormat);
            cboFormat.SelectedIndex = Math.Max(0, index);
            Extension = Formats[cboFormat.SelectedIndex];

            if (silent)
            {
                // Opacity 0 keeps the form invisible even while it is shown.
                this.Opacity = 0;
                this.ShowInTaskbar = false;
            }
        }

        public void btnOK_Click(object sender, EventArgs e)
        {
            // The list is a DropDownList with an index set in the constructor, so an item is
            // always selected here.
            Extension = cboFormat.SelectedItem.ToString();

            Settings.Default.OutputFormat = Extension;
            Settings.Default.Save();

            this.DialogResult = DialogResult.OK;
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
            this.lblFormat = new System.Windows.Forms.Label();
            this.cboFormat = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(12, 15);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(72, 13);
            this.lblFormat.TabIndex = 0;
            this.lblFormat.Text = "Video format:";
            // 
            // cboFormat
            // 
            this.cboFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormat.Location = new System.Drawing.Point(100, 12);
            this.cboFormat.Name = "cboFormat";
            this.cboFormat.Size = new System.Drawing.Size(150, 21);
            this.cboFormat.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(94, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(175, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmOutputFormat
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 85);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.cboFormat);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOutputFormat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
