/*
 * Handles the main window's recording events: it mixes recorded mouse clicks into a WAV track,
 * exports the video, tracks captured frames, drives the frame slider and picture preview, and
 * cleans up temporary files on exit. Timer ticks append screenshot paths and times to three pairs
 * of parallel lists, and the slider and preview later read those lists back by index. Export and
 * shutdown each run their work on a BackgroundWorker while the UI thread pumps messages with
 * Application.DoEvents, so the calling handler does not return until that work ends. Shared state
 * includes outputFilePath, SelectedFrame, the selection points and TickCount.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using NAudio.Wave;
using System.Xml.Serialization;
using System.Timers;
using System.Resources;
using ScreenRecorder4dots.Properties;
using Licensing;

namespace ScreenRecorder4dots
{
    public partial class frmMain : CustomForm2
    {
        #region Create Click sound audio file
        /// <summary>
        /// Builds a 48 kHz stereo WAV file in the video folder that has silence up to each recorded
        /// click time and then the click sound. It returns the new file's path, or null if the
        /// format cannot be created.
        /// </summary>
        internal string BuildMouseClickAudio()
        {
            string clickAudio = Path.Combine(ImageLoader.VideoFolder, Guid.NewGuid().ToString() + ".wav");
            WaveFormat waveFormat = null;

            try
            {
                // The two-argument NAudio constructor gives 16-bit PCM, so AverageBytesPerSecond
                // is 48000 × 2 × 2 = 192000.
                waveFormat = new WaveFormat(48000, 2);
            }
            catch
            {
                ImageLoader.SysMessage("Unable to create the mouse click audio file.");
                return null;
            }

            WaveFileWriter waveAudio = new WaveFileWriter(clickAudio, waveFormat);
            WaveFileReader clickSoundReader = null;
            try
            {
                clickSoundReader = new WaveFileReader(Settings.Default.MouseClickSoundFile);

                int lastMs = 0;

                // RecordMouseClicks is read in list order, with Time in milliseconds from the
                // start of the recording.
                for (int i = 0; i < RecordMouseClicks.Count; i++)
                {
                    int currentMs = RecordMouseClicks[i].Time;

                    // Clicks at or before lastMs are dropped, so a click that lands while the
                    // previous click sound is still playing adds nothing.
                    if (currentMs > lastMs)
                    {
                        int d = currentMs - lastMs;
                        lastMs = currentMs;

                        double secondsSilence = (double)d / 1000;
                        // Example: with lastMs 0 and a click at 500 ms, d is 500 and 192000 × 0.5
                        // = 96000 zero bytes are written.
                        double byteSilence = (double)waveFormat.AverageBytesPerSecond * secondsSilence;

                        for (int j = 1; j <= (int)byteSilence; j++)
                            waveAudio.WriteByte(0);

                        // The whole click file is reread from position 0 for every click, so each
                        // click gets the full sound.
                        byte[] stream = new byte[clickSoundReader.Length];

                        clickSoundReader.Position = 0;
                        clickSoundReader.Read(stream, 0, stream.Length);

                        for (int j = 0; j < stream.Length; j++)
                            waveAudio.WriteByte(stream[j]);

                        // lastMs is reset from the bytes actually written rather than the click
                        // time. With a 100 ms click sound (19200 bytes) after the 96000 silence
                        // bytes, lastMs becomes 115200 × 1000 / 192000 = 600, so a click at 550 ms
                        // is skipped.
                        lastMs = (int)(waveAudio.Length * 1000 / waveFormat.AverageBytesPerSecond);
                    }
                }
            }
            finally
            {
                // Both files are closed even when the click sound cannot be read.
                if (clickSoundReader != null)
                {
                    clickSoundReader.Close();
                    clickSoundReader.Dispose();
                }

                waveAudio.Close();
                waveAudio.Dispose();
            }

            return clickAudio;
        }
        #endregion

        #region frmMain events
        /// <summary>
        /// Asks for a target path, builds the video on a worker thread, and shows the output folder
        /// once the file exists.
        /// </summary>
        private void OnExportClick(object sender, EventArgs e)
        {
            // The format form is opened, confirmed through its OK handler and closed without user
            // input, and only its Extension is used afterwards.
            frmOutputFormat frm = new frmOutputFormat(true);
            frm.Show();
            frm.btnOK_Click(null, null);
            frm.Close();

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // Example: an Extension of "avi" gives the filter "AVI (*.avi)|*.avi".
            saveFileDialog1.Filter = frm.Extension.ToUpper() + " (*." + frm.Extension + ")|*." + frm.Extension;
           
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // ExploreLastVideo and the finally block below both read outputFilePath.
                outputFilePath = saveFileDialog1.FileName;
                
                frmMarquee marquee = new frmMarquee(3);

                try
                {
                    // The form is disabled so the pumped messages below cannot start a second
                    // export or edit the frames while the worker runs.
                    this.Enabled = false;
                    this.Cursor = Cursors.WaitCursor;

                    BackgroundWorker exportWorker = new BackgroundWorker();
                    exportWorker.DoWork += OnExportDoWork;
                    exportWorker.RunWorkerCompleted += OnExportCompleted;

                    exportWorker.RunWorkerAsync(saveFileDialog1.FileName);

                    if (!ImageLoader.DebugMode)
                        marquee.Show(this);

                    // Busy-waiting with DoEvents keeps the window and the marquee repainting while
                    // still making the rest of this method wait for the export to finish.
                    while (exportWorker.IsBusy)
                        Application.DoEvents();

                    this.Cursor = null;

                    // WidthError is checked only after the worker finishes, because BuildVideoFile
                    // is the code that sets it.
                    if (RecordingController.WidthError)
                        ImageLoader.SysMessage("Cannot load media. The media width in pixels must be dividable by 2.");
                }
                finally
                {
                    this.Enabled = true;

                    marquee.Close();
                    marquee.Dispose();

                    this.Cursor = null;

                    // The folder is opened only when a file really was written at outputFilePath
                    // and the user has asked for it.
                    if (System.IO.File.Exists(outputFilePath) && Settings.Default.ExploreVideoOnFinish)
                    {
                        ExploreLastVideo();
                    }                    
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread, and the file name is passed in through RunWorkerAsync.
        /// </summary>
        private void OnExportDoWork(object sender, DoWorkEventArgs e)
        {
            RecordingController.BuildVideoFile(e.Argument.ToString());
        }

        private void OnExportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An export that threw is told, not passed over as done.
            if (e.Error != null)
                ImageLoader.ShowError(e.Error.Message);
        }

        private void ShowOptions(object sender, EventArgs e)
        {
            // The format chosen here is what the export's frmOutputFormat(true) gives back.
            frmOutputFormat frm = new frmOutputFormat(false);
            // The options dialog is modal and owned by this form. It is disposed as soon as it
            // closes.
            frm.ShowDialog(this);
            frm.Dispose();
        }

        internal void ExploreLastVideo()
        {
            // Opens the output's folder with the file selected.
            System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + outputFilePath + "\"");
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Mono raises Load again whenever ShowInTaskbar rebuilds the window; as on Windows,
            // the options are set once.
            Load -= OnFormLoad;
            InitializeFormOptions();
        }

        private void OnMicroTimerTick(object sender, MicroTimerEventArgs e)
        {
            // Each microtimer tick takes one screenshot.
            CaptureScreenshot(null, null);
        }

        /// <summary>
        /// Records the current screenshot in the active, slider and undo lists with the same
        /// timestamp, keeping the three image lists and three time lists index-aligned.
        /// </summary>
        private void OnSnapshotTimerTick(object sender, EventArgs e)
        {
            if (ActiveScreenshotImage != string.Empty)
            {
                ActiveScreenshotImages.Add(ActiveScreenshotImage);
                SliderScreenshotImages.Add(ActiveScreenshotImage);
                UndoSliderScreenshotImages.Add(ActiveScreenshotImage);

                ActiveScreenshotTime.Add(TickCount);
                SliderScreenshotTime.Add(TickCount);
                UndoSliderScreenshotTime.Add(TickCount);
            }

            // TickCount advances on every tick, even when no screenshot was ready. With an
            // interval of 100, frames are stamped 0, 100, 200, and so on, and an empty tick leaves
            // a 100 ms gap.
            TickCount += timFix.Interval;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // isClosing makes a second FormClosing, for example one raised by the
                // Application.Exit below, return without repeating the cleanup.
                if (isClosing)
                    return;

                isClosing = true;

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                frmMarquee marquee = new frmMarquee(2);
                marquee.Show(this);

                // The bar starts empty. OnDeleteProgressChanged sets the real maximum once the
                // worker has counted the files.
                frmMarquee.Instance.progressBar1.Value = 0;
                frmMarquee.Instance.progressBar1.Maximum = 0;

                bwDelete.RunWorkerAsync();

                // The cleanup runs off the UI thread, but closing waits here until every temp file
                // has been handled.
                while (bwDelete.IsBusy)
                    Application.DoEvents();

                marquee.Close();

                SendToRecycleBin();

                Settings.Default.Save();

                this.Cursor = null;
            }
            catch
            { }

            // Any error above is swallowed so the application still exits.
            Application.Exit();
        }

        /// <summary>
        /// Uses a two-message protocol from DeleteTempFolders: a percentage of -1 carries the total
        /// file count in UserState and resets the bar, and each later report adds one step.
        /// </summary>
        private void OnDeleteProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == -1)
            {
                int MaxValue = (int)e.UserState;

                frmMarquee.Instance.progressBar1.Value = 0;
                frmMarquee.Instance.progressBar1.Maximum = MaxValue;
            }
            else
            {
                // The cap stops Value from going past Maximum, which ProgressBar would reject with
                // an exception.
                if (frmMarquee.Instance.progressBar1.Value < frmMarquee.Instance.progressBar1.Maximum)
                    frmMarquee.Instance.progressBar1.Value += 1;
            }
        }

        private void OnDeleteDoWork(object sender, DoWorkEventArgs e)
        {
            DeleteTempFolders();
        }

        /// <summary>
        /// Works in two passes: it first counts the files in every known temp folder to size the
        /// progress bar, then deletes them one by one and reports progress for each.
        /// </summary>
        void DeleteTempFolders()
        {
            try
            {
                int tempFilesCount = 0;

                for (int i = 0; i < ImageLoader.Folders.Count; i++)
                {
                    if (System.IO.Directory.Exists(ImageLoader.Folders[i]))
                    {
                        string[] files = System.IO.Directory.GetFiles(ImageLoader.Folders[i]);
                        tempFilesCount += files.Length;
                    }
                }

                // ReportProgress needs WorkerReportsProgress set on bwDelete. It hands the count
                // to the UI thread through OnDeleteProgressChanged.
                Instance.bwDelete.ReportProgress(-1, tempFilesCount);

                for (int i = 0; i < ImageLoader.Folders.Count; i++)
                {
                    if (System.IO.Directory.Exists(ImageLoader.Folders[i]))
                    {
                        string[] files = System.IO.Directory.GetFiles(ImageLoader.Folders[i]);

                        for (int j = 0; j < files.Length; j ++)
                        {
                            // Progress is reported before the delete, so a file that cannot be
                            // removed still moves the bar.
                            Instance.bwDelete.ReportProgress(0);

                            try
                            {
                                System.IO.File.Delete(files[j]);
                            } catch
                            { }
                        }
                    }

                    try
                    {
                        // This non-recursive delete succeeds only on an empty folder. A folder
                        // that still holds locked files or subfolders is left in place, and the
                        // error is ignored.
                        System.IO.Directory.Delete(ImageLoader.Folders[i]);
                    } catch
                    { }
                }
            }
            finally
            { }
        }

        private void OnNoOp(object sender, EventArgs e)
        {

        }
        #endregion

        #region UpdateSelectedFrame
        /// <summary>
        /// Shows the frame at SelectedFrame in picMain and repaints the slider so its marker
        /// follows.
        /// </summary>
        public void UpdateSelectedFrame()
        {
            string framePath = Instance.SliderScreenshotImages[SelectedFrame];
            System.Drawing.Image loaded = ImageLoader.ImageFromFile(framePath);
            // The shown picture is a clone, so the loaded image can be disposed right away.
            System.Drawing.Image copy = (System.Drawing.Image)loaded.Clone();

            loaded.Dispose();
            loaded = null;

            System.Drawing.Image shown = picMain.Image;
            picMain.Image = copy;
            // The old picture is disposed only after the PictureBox has switched to the new one,
            // so the control never paints a disposed image.
            if (shown != null) shown.Dispose();

            picSelector.Invalidate();
        }
        #endregion

        #region picSelectorMouseDown
        /// <summary>
        /// Turns a click position on the slider into a frame index and a time, then shows that
        /// frame.
        /// </summary>
        private void OnSliderMouseClick(object sender, MouseEventArgs e)
        {
            int mouseX = e.X;

            decimal sliderWidth = (decimal)picSelector.Width;
            decimal totalMs = (decimal)(Instance.timFix.Interval * Instance.SliderScreenshotImages.Count);
            decimal SliderScreenshotImagesCount = Instance.SliderScreenshotImages.Count;
            decimal x = (decimal)mouseX;
            // Example: on a 500-pixel slider with 200 frames at a 100 ms interval (20000 ms), x =
            // 250 gives frame 100 and 10000 ms. Decimal arithmetic keeps the product exact until
            // the truncating cast.
            decimal frameIndex = (x * SliderScreenshotImagesCount) / sliderWidth;
            decimal milliseconds = (x * totalMs) / sliderWidth;

            // A click on the far right edge (x = 500) computes 200, which is clamped to the last
            // index, 199.
            int newFrame = Math.Min(Instance.SliderScreenshotImages.Count - 1, (int)frameIndex);
            int clickMs = (int)milliseconds;

            SelectedFrame = newFrame;
            selectedTimeMs = clickMs;

            string framePath = Instance.SliderScreenshotImages[SelectedFrame];
            System.Drawing.Image loaded = ImageLoader.ImageFromFile(framePath);
            System.Drawing.Image copy = (System.Drawing.Image)loaded.Clone();

            loaded.Dispose();
            loaded = null;

            System.Drawing.Image shown = this.picMain.Image;
            this.picMain.Image = copy;
            if (shown != null) shown.Dispose();
        }
        #endregion

        #region Time String
        /// <summary>
        /// Formats a duration using only the larger units that are non-zero. Example: 3,723,004 ms
        /// has no days but 1 hour, so the hour branch joins hours 1, minutes 2, seconds 3 and
        /// milliseconds 4 with colons.
        /// </summary>
        public string MsToTimeString(int ms)
        {
            // TimeSpan splits the value into components, so Hours stays within 0–23 once days
            // appear, and negative input gives negative components.
            TimeSpan t = new TimeSpan(0, 0, 0, 0, ms);

            string info = "";

            if (t.Days > 0)
            {
                info = t.Days.ToString(StringTable.GetString(960)) + ":" + t.Hours.ToString(StringTable.GetString(960)) + ":" + t.Minutes.ToString(StringTable.GetString(960)) + ":" + t.Seconds.ToString(StringTable.GetString(960)) + ":" + t.Milliseconds.ToString(StringTable.GetString(5121));
            }
            else if (t.Hours > 0)
            {
                info = t.Hours.ToString(StringTable.GetString(960)) + ":" + t.Minutes.ToString(StringTable.GetString(960)) + ":" + t.Seconds.ToString(StringTable.GetString(960)) + ":" + t.Milliseconds.ToString(StringTable.GetString(5121));
            }
            else
            {
                info = t.Minutes.ToString(StringTable.GetString(960)) + ":" + t.Seconds.ToString(StringTable.GetString(960)) + ":" + t.Milliseconds.ToString(StringTable.GetString(5121));
            }

            return info;
        }
        #endregion

        #region picSelectorMouseMove
        /// <summary>
        /// Shows a thumbnail preview for the slider position under the pointer.
        /// </summary>
        private void OnSliderMouseMove(object sender, MouseEventArgs e)
        {
            int mouseX = e.X;
            frmThumbnail.Instance.ShowThumbnail(picSelector, mouseX);
        }
        #endregion

        #region picMainMouseMove
        /// <summary>
        /// Updates whatever the current mode needs as the pointer moves over the picture: the
        /// selection rectangle, the color-pick preview, or the selection cursor.
        /// </summary>
        private void OnPictureMouseMove(object sender, MouseEventArgs e)
        {
            frmThumbnail.Instance.Hide();

            if (IsRedEyeMode)
            {
                // A non-empty SelectionStart marks a selection in progress, and each move
                // stretches its end to the pointer.
                if (SelectionStart != Point.Empty)
                {
                    SelectionEnd = new Point(e.X, e.Y);
                    picMain.Invalidate();
                }
            }
            else if (IsCropMode)
            {
                if (SelectionStart != Point.Empty)
                {
                    SelectionEnd = new Point(e.X, e.Y);
                    picMain.Invalidate();
                }
            }
            else
            {
                if ((Settings.Default.PickColorMode == 1 || Settings.Default.PickColorMode == 2) && frmReplaceColor.Instance != null)
                {
                    float px = e.X - ImageOffsetX;
                    float py = e.Y - ImageOffsetY;
                    float w = CurrentImage.Width;
                    float width = DisplayWidth;
                    float h = CurrentImage.Height;
                    float height = DisplayHeight;

                    // Maps a display point to an image pixel. Example: a 1920-wide image shown 960
                    // wide with a 20-pixel offset, pointer at x = 520, gives px 500 and tx 500 ×
                    // 1920 / 960 = 1000.
                    int tx = (int)((px * w) / width);
                    int ty = (int)((py * h) / height);

                    int x = tx;
                    int y = ty;

                    // Points in the margin around the scaled image fall outside these bounds and
                    // are ignored, so GetPixel is never called out of range.
                    if (!(x < 0 || x >= CurrentImage.Width || y < 0 || y >= CurrentImage.Height))
                    {
                        Color c = CurrentImage.GetPixel(x, y);

                        if (Settings.Default.PickColorMode == 1)
                            frmReplaceColor.Instance.lblFromColor.BackColor = c;
                        else if (Settings.Default.PickColorMode == 2)
                            frmReplaceColor.Instance.lblToColor.BackColor = c;
                        
                        System.Drawing.Bitmap image = new System.Drawing.Bitmap(frmReplaceColor.Instance.picPickColor.Width, frmReplaceColor.Instance.picPickColor.Height);
                        System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image);

                        try
                        {
                            // Takes up to 20 source pixels around the point, clipped at the image
                            // edges, and keeps the region square so the magnified view is not
                            // stretched.
                            int srcLeft = Math.Max(0, x - 10);
                            int srcTop = Math.Max(0, y - 10);
                            int srcRight = Math.Min(CurrentImage.Width, x + 10);
                            int srcBottom = Math.Min(CurrentImage.Height, y + 10);
                            int srcWidth = srcRight - srcLeft;
                            int srcHeight = srcBottom - srcTop;
                            int srcSide = Math.Min(srcWidth, srcHeight);
                            graphics.DrawImage(CurrentImage, new Rectangle(0, 0, image.Width, image.Height), new Rectangle(srcLeft, srcTop, srcSide, srcSide), GraphicsUnit.Pixel);
                            // These two lines draw a small black cross at the center of the
                            // magnified view.
                            graphics.DrawLine(Pens.Black, new Point(image.Width / 2, image.Height / 2 - 2), new Point(image.Width / 2, image.Height / 2 + 2));
                            graphics.DrawLine(Pens.Black, new Point(image.Width / 2 - 2, image.Height / 2), new Point(image.Width / 2 + 2, image.Height / 2));
                        }
                        finally
                        {
                            if (graphics != null) graphics.Dispose();
                        }

                        System.Drawing.Image shownPick = frmReplaceColor.Instance.picPickColor.Image;
                        frmReplaceColor.Instance.picPickColor.Image = image;
                        // The earlier preview bitmap is disposed only after it has been replaced.
                        if (shownPick != null) shownPick.Dispose();
                    }
                }
                else if (IsSelectionActive && SelectionStart != Point.Empty)
                {
                    Region region = new Region(new RectangleF(SelectionStart, new SizeF(SelectionEnd.X - SelectionStart.X, SelectionEnd.Y - SelectionStart.Y)));

                    float px = e.X - ImageOffsetX;
                    float py = e.Y - ImageOffsetY;
                    float w = CurrentImage.Width;
                    float width = DisplayWidth;
                    float h = CurrentImage.Height;
                    float height = DisplayHeight;

                    int tx = (int)((px * w) / width);
                    int ty = (int)((py * h) / height);

                    SizeF sizeF = new SizeF(SelectionEnd.X - SelectionStart.X, SelectionEnd.Y - SelectionStart.Y);

                    // While a handle is dragged, the selection keeps its size and is re-centered
                    // on the pointer. PendingPoint follows the new start.
                    if (IsDraggingHandle)
                    {
                        SelectionStart = new PointF(tx - sizeF.Width / 2, ty - sizeF.Height / 2);
                        PendingPoint = SelectionStart;
                        picMain.Invalidate();
                    }
                    else if (region.IsVisible(new Point(tx, ty)))
                        picMain.Cursor = Cursors.Hand;
                    else
                        picMain.Cursor = Cursors.IBeam;

                    region.Dispose();
                }
            }
        }
        #endregion

        #region Help and purchase

        private void OnAboutClick(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout();
            frm.ShowDialog();
        }

        private void OnBuyClick(object sender, EventArgs e)
        {
            // The purchase page is opened through explorer.exe. OnHelpBuyClick opens the same
            // address.
            System.Diagnostics.Process.Start("explorer.exe", ImageLoader.App_Buy_Web_Site);
        }

        private void OnHelpBuyClick(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", ImageLoader.App_Buy_Web_Site);
        }

        private void OnRegisterClick(object sender, EventArgs e)
        {
            // The registration form is shown modally.
            frmAdeia frm = new frmAdeia();
            frm.ShowDialog();
        }

        private void OnWebsiteClick(object sender, EventArgs e)
        {
            // The product web site address comes from ImageLoader.
            System.Diagnostics.Process.Start("explorer.exe", ImageLoader.App_Web_Site);
        }

        private void OnHelpContentsClick(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", "https://www.product-site.example/help");
        }

        private void OnTwitterClick(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", "https://www.social-site.example/product-site");
        }

        #endregion
    }
}
