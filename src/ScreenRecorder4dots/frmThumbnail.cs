using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Licensing;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Borderless window that shows, just above the timeline, a small picture of the frame under
    /// the pointer. There is one window; Instance makes a new one when none is left.
    /// </summary>
    public class frmThumbnail : Form
    {
        private static frmThumbnail instance;

        public static frmThumbnail Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new frmThumbnail();
                }
                return instance;
            }
        }

        /// <summary>
        /// Width of the picture in pixels; the height follows the frame's aspect ratio.
        /// </summary>
        private const int ThumbnailWidth = 160;

        private System.Windows.Forms.PictureBox picThumbnail;
        private System.ComponentModel.IContainer components = null;
        private Control timeline = null;
        // Path and write time of the frame on show, so that moving within one frame doesn't reload
        // it, while a frame rewritten by an edit is read again.
        private string shownFrameKey = null;

        public frmThumbnail()
        {
            InitializeComponent();
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Shows the frame that position x of the timeline stands for. x maps to frame
        /// x * frameCount / width, as on the timeline itself; the right edge gives the last frame.
        /// </summary>
        public void ShowThumbnail(Control slider, int x)
        {
            if (frmMain.Instance == null || frmMain.Instance.SliderScreenshotImages == null || frmMain.Instance.SliderScreenshotImages.Count == 0 || slider.Width <= 0)
            {
                Hide();
                return;
            }

            x = Math.Max(0, Math.Min(slider.Width, x));
            decimal frameIndex = ((decimal)x * frmMain.Instance.SliderScreenshotImages.Count) / slider.Width;
            int frame = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, (int)frameIndex);

            string fileName = frmMain.Instance.SliderScreenshotImages[frame];
            if (!File.Exists(fileName))
            {
                Hide();
                return;
            }

            string frameKey = fileName + "|" + File.GetLastWriteTimeUtc(fileName).Ticks;
            if (frameKey != shownFrameKey)
            {
                using (Image frameImage = ImageLoader.ImageFromFile(fileName))
                {
                    int height = Math.Max(1, frameImage.Height * ThumbnailWidth / Math.Max(1, frameImage.Width));
                    Bitmap thumbnail = new Bitmap(ThumbnailWidth, height);
                    using (Graphics g = Graphics.FromImage(thumbnail))
                    {
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.DrawImage(frameImage, new Rectangle(0, 0, ThumbnailWidth, height));
                    }

                    Image old = picThumbnail.Image;
                    picThumbnail.Image = thumbnail;
                    if (old != null)
                    {
                        old.Dispose();
                    }
                    ClientSize = new Size(ThumbnailWidth + 2, height + 2);
                }
                shownFrameKey = frameKey;
            }

            if (timeline != slider)
            {
                // The picture goes away when the pointer leaves the timeline.
                if (timeline != null)
                {
                    timeline.MouseLeave -= OnTimelineMouseLeave;
                }
                timeline = slider;
                timeline.MouseLeave += OnTimelineMouseLeave;
            }

            // Centred over the pointer, just above the timeline.
            Location = slider.PointToScreen(new Point(x - Width / 2, -Height - 2));

            if (!Visible)
            {
                if (Owner == null)
                {
                    Owner = slider.FindForm();
                }
                Show();
            }
        }

        private void OnTimelineMouseLeave(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (timeline != null)
                {
                    timeline.MouseLeave -= OnTimelineMouseLeave;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picThumbnail = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).BeginInit();
            this.SuspendLayout();
            // 
            // picThumbnail
            // 
            this.picThumbnail.BackColor = System.Drawing.Color.Black;
            this.picThumbnail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picThumbnail.Name = "picThumbnail";
            this.picThumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picThumbnail.TabStop = false;
            // 
            // frmThumbnail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(162, 92);
            this.Controls.Add(this.picThumbnail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmThumbnail";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
