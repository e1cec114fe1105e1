using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ScreenRecorder4dots.Properties;
using Licensing;

namespace ScreenRecorder4dots
{
    public partial class frmMain : CustomForm2
    {
        #region Working folders
        /// <summary>
        /// The program's writable working folder. The capture, undo and temporary folders lie
        /// under it (ImageLoader.Folders), and closing deletes them.
        /// </summary>
        public static string ApplicationPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ScreenRecorder4dots");
        /// <summary>
        /// AddToUndoImages copies the selected frames here; the same name with "2" keeps the
        /// frames that Undo replaced, for Redo.
        /// </summary>
        public static string undoImageFolderName = "Undo";
        /// <summary>
        /// The frame fix gives every frame a file of its own here, and Undo/Redo move files back
        /// into it by name.
        /// </summary>
        public static string ImagesFolderName = "Images";
        public static string TempImageFolderName = "TempImages";
        public static string SliderTempFolderName = "SliderTemp";
        /// <summary>
        /// The frame-file name mask (img plus seven digits) that the frames under ApplicationPath
        /// follow.
        /// </summary>
        public static string ImageMaskFile = "img%07d.jpg";
        #endregion

        #region State
        // Every capture tick's file and time (ms), then the frames the timeline shows (cuts remove
        // from these), then the slider lists as they were before the last cut.
        public List<string> ActiveScreenshotImages;
        public List<int> ActiveScreenshotTime;
        public List<string> SliderScreenshotImages;
        public List<int> SliderScreenshotTime;
        public List<string> UndoSliderScreenshotImages;
        public List<int> UndoSliderScreenshotTime;

        // One entry per cut, in frames and in ms; UndoCutSelected pops the last one.
        public List<int> CutStartFrame;
        public List<int> CutEndFrame;
        public List<int> CutStartTime;
        public List<int> CutEndTime;

        public int LastRecordingTime = 0;
        public int LastRecordingFrameCount = 0;
        public int LastCutRecordingTime = 0;
        public int LastCutRecordingFrameCount = 0;

        /// <summary>
        /// Index into SliderScreenshotImages of the frame shown in picMain, and its time in ms.
        /// </summary>
        public int SelectedFrame = 0;
        public int selectedTimeMs = 0;

        // Region selection (text): SelectionStart/SelectionEnd are in frame pixels. Crop and
        // red-eye keep them in picMain pixels.
        public bool IsSelectionActive = false;
        public bool IsCropMode = false;
        public bool IsRedEyeMode = false;
        public bool IsDraggingHandle = false;
        public bool IsBatchRunning = false;
        public PointF SelectionStart = PointF.Empty;
        public PointF SelectionEnd = PointF.Empty;
        public PointF PendingPoint = PointF.Empty;
        /// <summary>
        /// The shown frame with the typed text drawn in, as last painted.
        /// </summary>
        public Bitmap SelectionOverlay = null;

        /// <summary>
        /// Back colour of a text-style button that is switched on.
        /// </summary>
        public Color HighlightColor = Color.LightSkyBlue;

        public bool isClosing = false;
        public string outputFilePath = string.Empty;

        /// <summary>
        /// The frame shown in picMain.
        /// </summary>
        public Bitmap CurrentImage
        {
            get { return picMain.Image as Bitmap; }
        }

        // Where picMain shows CurrentImage: picMain zooms the frame to fit and centres it, so the
        // frame covers DisplayWidth x DisplayHeight pixels from (ImageOffsetX, ImageOffsetY).
        public int DisplayWidth
        {
            get { return ImageDisplayBounds().Width; }
        }

        public int DisplayHeight
        {
            get { return ImageDisplayBounds().Height; }
        }

        public int ImageOffsetX
        {
            get { return ImageDisplayBounds().X; }
        }

        public int ImageOffsetY
        {
            get { return ImageDisplayBounds().Y; }
        }

        private Rectangle ImageDisplayBounds()
        {
            Image image = picMain.Image;
            Size client = picMain.ClientSize;
            if (image == null || image.Width == 0 || image.Height == 0)
            {
                return new Rectangle(Point.Empty, client);
            }

            float scale = Math.Min((float)client.Width / image.Width, (float)client.Height / image.Height);
            int width = (int)(image.Width * scale);
            int height = (int)(image.Height * scale);
            return new Rectangle((client.Width - width) / 2, (client.Height - height) / 2, width, height);
        }
        #endregion

        public frmMain()
        {
            Instance = this;

            InitializeComponent();

            RecordMouseClicks = new List<RecordMouseClick>();

            ActiveScreenshotImages = new List<string>();
            ActiveScreenshotTime = new List<int>();
            SliderScreenshotImages = new List<string>();
            SliderScreenshotTime = new List<int>();
            UndoSliderScreenshotImages = new List<string>();
            UndoSliderScreenshotTime = new List<int>();

            CutStartFrame = new List<int>();
            CutEndFrame = new List<int>();
            CutStartTime = new List<int>();
            CutEndTime = new List<int>();

            // The timeline writes the selection times into these labels.
            picSelector.lblStartSelection = lblStartSelection;
            picSelector.lblEndSelection = lblEndSelection;
            picSelector.lblSelectionLength = lblSelectionTime;
        }

        #region Form options
        private void InitializeFormOptions()
        {
            FontNameBox.Items.Clear();
            foreach (FontFamily family in FontFamily.Families)
            {
                FontNameBox.Items.Add(family.Name);
            }
            FontNameBox.Text = Settings.Default.TextFont;

            FontSizeBox.Items.Clear();
            foreach (int size in new int[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 28, 32, 36, 48, 60, 72 })
            {
                FontSizeBox.Items.Add(size.ToString());
            }
            FontSizeBox.Text = Settings.Default.TextFontSize.ToString();

            BoldButton.BackColor = Settings.Default.TextBold ? HighlightColor : SystemColors.Control;
            ItalicsButton.BackColor = Settings.Default.TextItalics ? HighlightColor : SystemColors.Control;
            UnderlineButton.BackColor = Settings.Default.TextUnderline ? HighlightColor : SystemColors.Control;
            StrikethroughButton.BackColor = Settings.Default.TextStrikethrough ? HighlightColor : SystemColors.Control;
            VerticalTextButton.BackColor = Settings.Default.TextVertical ? HighlightColor : SystemColors.Control;
            FontColorButton.BackColor = Settings.Default.TextFontColor;

            exploreOnFinishMenuItem.Checked = Settings.Default.ExploreVideoOnFinish;

            // Nothing to edit before a recording: EnableImageEditingMenu turns these on.
            undoToolStripMenuItem.Enabled = false;
            redoToolStripMenuItem.Enabled = false;
            adjustToolStripMenuItem.Enabled = false;
            filtersToolStripMenuItem.Enabled = false;
            transformToolStripMenuItem.Enabled = false;
            allFramesToolStripMenuItem.Enabled = false;
            btnCut.Enabled = false;
            exportToolStripMenuItem.Enabled = false;
            tsbExport.Enabled = false;
        }

        public void EnableImageEditingMenu()
        {
            adjustToolStripMenuItem.Enabled = true;
            filtersToolStripMenuItem.Enabled = true;
            transformToolStripMenuItem.Enabled = true;
            allFramesToolStripMenuItem.Enabled = true;
            btnCut.Enabled = true;
            exportToolStripMenuItem.Enabled = true;
            tsbExport.Enabled = true;
        }

        private void OnExploreOnFinishCheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.ExploreVideoOnFinish = exploreOnFinishMenuItem.Checked;
        }
        #endregion

        #region Text on the frames
        private void OnPictureMainPaint(object sender, PaintEventArgs e)
        {
            if ((IsCropMode || IsRedEyeMode) && SelectionStart != Point.Empty)
            {
                // Crop and red-eye keep the dragged corners in picMain pixels.
                RectangleF band = RectangleF.FromLTRB(Math.Min(SelectionStart.X, SelectionEnd.X), Math.Min(SelectionStart.Y, SelectionEnd.Y), Math.Max(SelectionStart.X, SelectionEnd.X), Math.Max(SelectionStart.Y, SelectionEnd.Y));
                using (Pen pen = new Pen(Color.White))
                {
                    pen.DashStyle = DashStyle.Dash;
                    e.Graphics.DrawRectangle(pen, band.X, band.Y, band.Width, band.Height);
                }
                return;
            }

            if (!IsSelectionActive || SelectionStart == Point.Empty || CurrentImage == null)
                return;

            // The preview is the shown frame with the text drawn in by AddNewText, which also sets
            // SelectionEnd to the text's extent; applying draws the same into every frame.
            if (SelectionOverlay != null)
            {
                SelectionOverlay.Dispose();
            }
            SelectionOverlay = AddNewText(CurrentImage);

            Rectangle shown = ImageDisplayBounds();
            e.Graphics.DrawImage(SelectionOverlay, shown);

            // The text's bounds, from frame pixels to picMain pixels.
            float scaleX = (float)shown.Width / CurrentImage.Width;
            float scaleY = (float)shown.Height / CurrentImage.Height;
            RectangleF textBounds = new RectangleF(shown.X + SelectionStart.X * scaleX, shown.Y + SelectionStart.Y * scaleY, (SelectionEnd.X - SelectionStart.X) * scaleX, (SelectionEnd.Y - SelectionStart.Y) * scaleY);
            using (Pen pen = new Pen(Color.White))
            {
                pen.DashStyle = DashStyle.Dash;
                e.Graphics.DrawRectangle(pen, textBounds.X, textBounds.Y, Math.Max(1f, textBounds.Width), Math.Max(1f, textBounds.Height));
            }
        }

        /// <summary>
        /// Returns a copy of image with the text typed into HiddenFocusBox drawn at SelectionStart
        /// (frame pixels) in the text settings, and sets SelectionEnd to the text's extent. The
        /// caller keeps image and owns the copy.
        /// </summary>
        public Bitmap AddNewText(Bitmap image)
        {
            Bitmap result = new Bitmap(image);

            FontStyle style = FontStyle.Regular;
            if (Settings.Default.TextBold) style |= FontStyle.Bold;
            if (Settings.Default.TextItalics) style |= FontStyle.Italic;
            if (Settings.Default.TextUnderline) style |= FontStyle.Underline;
            if (Settings.Default.TextStrikethrough) style |= FontStyle.Strikeout;

            using (Graphics g = Graphics.FromImage(result))
            using (Font font = new Font(Settings.Default.TextFont, Math.Max(1, Settings.Default.TextFontSize), style))
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(Settings.Default.TextFontColor))
            {
                g.TextRenderingHint = TextRenderingHint.AntiAlias;

                string text = HiddenFocusBox.Text;
                SizeF size = g.MeasureString(text, font, PointF.Empty, format);
                g.TranslateTransform(SelectionStart.X, SelectionStart.Y);
                if (Settings.Default.TextVertical)
                {
                    // Mono's GDI+ ignores StringFormatFlags.DirectionVertical, so the text is drawn
                    // across graphics turned by 90°: it runs down from SelectionStart, tops right.
                    g.TranslateTransform(size.Height, 0);
                    g.RotateTransform(90);
                    size = new SizeF(size.Height, size.Width);
                }
                g.DrawString(text, font, brush, PointF.Empty, format);

                SelectionEnd = new PointF(SelectionStart.X + size.Width, SelectionStart.Y + size.Height);
            }

            return result;
        }
        #endregion

        #region Cut, undo and redo
        private void OnCutClick(object sender, EventArgs e)
        {
            VideoActions.CutSelected(picSelector);
            ShowSelectionAfterCut();
        }

        private void OnUndoClick(object sender, EventArgs e)
        {
            // The last step decides: a cut is undone in the lists, an edit in the frame files.
            if (VideoActions.LastActionWasCut)
            {
                VideoActions.UndoCutSelected(picSelector);
                ShowSelectionAfterCut();
            }
            else
            {
                VideoActions.Undo();
            }
        }

        private void OnRedoClick(object sender, EventArgs e)
        {
            if (VideoActions.LastActionWasCut)
            {
                VideoActions.RedoCutSelected(picSelector);
                ShowSelectionAfterCut();
            }
            else
            {
                VideoActions.Redo();
            }
        }

        /// <summary>
        /// After a cut or its undo/redo: shows the frame at the selection's start and writes the
        /// selection and total times into the labels.
        /// </summary>
        private void ShowSelectionAfterCut()
        {
            SelectedFrame = picSelector.StartFrame;
            selectedTimeMs = picSelector.StartTime;

            lblStartSelection.Text = MsToTimeString(picSelector.StartTime);
            lblEndSelection.Text = MsToTimeString(picSelector.EndTime);
            lblSelectionTime.Text = MsToTimeString((picSelector.EndFrame - picSelector.StartFrame + 1) * timFix.Interval);
            lblTotalTime.Text = MsToTimeString(LastCutRecordingTime);

            UpdateSelectedFrame();
        }
        #endregion

        #region Flip and rotate
        private void OnFlipHorizontalClick(object sender, EventArgs e)
        {
            RotateFlipSelectedFrames(RotateFlipType.RotateNoneFlipX);
        }

        private void OnFlipVerticalClick(object sender, EventArgs e)
        {
            RotateFlipSelectedFrames(RotateFlipType.RotateNoneFlipY);
        }

        private void OnRotate90Click(object sender, EventArgs e)
        {
            RotateFlipSelectedFrames(RotateFlipType.Rotate90FlipNone);
        }

        private void OnRotate180Click(object sender, EventArgs e)
        {
            RotateFlipSelectedFrames(RotateFlipType.Rotate180FlipNone);
        }

        private void OnRotate270Click(object sender, EventArgs e)
        {
            RotateFlipSelectedFrames(RotateFlipType.Rotate270FlipNone);
        }

        /// <summary>
        /// Turns every frame of the selection and overwrites its file, after saving the frames for
        /// Undo, as the other batches do.
        /// </summary>
        private void RotateFlipSelectedFrames(RotateFlipType rotateFlipType)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Enabled = false;

                bwProgress.RunWorkerAsync();

                ChangeSelectedFrames(frame => RotateFlipFrame(frame, rotateFlipType));
            }
            finally
            {
                Cursor = null;
                Enabled = true;
                bwProgress.CancelAsync();
            }

            UpdateSelectedFrame();
        }

        /// <summary>
        /// Saves the frames for Undo, then overwrites the file of every frame of the selection
        /// with what change returns for it. change gets the frame as loaded, which is disposed
        /// here, as is what change returns.
        /// </summary>
        internal void ChangeSelectedFrames(Func<Bitmap, Bitmap> change)
        {
            VideoActions.AddToUndoImages();

            for (int i = picSelector.StartFrame; i <= picSelector.EndFrame; i++)
            {
                string FileName = SliderScreenshotImages[i];
                Bitmap Original = ImageLoader.ImageFromFile(FileName) as Bitmap;
                Bitmap bmp = change(Original);
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }
                bmp.Save(FileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                Original.Dispose();
                Original = null;
                bmp.Dispose();
                bmp = null;
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }

        /// <summary>
        /// Returns a new bitmap with the frame's pixels moved as rotateFlipType says (the five
        /// turns of the Transform menu). The pixels are moved one by one: Image.RotateFlip of
        /// libgdiplus (Mono) leaves 32-bit bitmaps unflipped and corrupts memory on 24-bit turns.
        /// </summary>
        private static Bitmap RotateFlipFrame(Bitmap frame, RotateFlipType rotateFlipType)
        {
            int w = frame.Width;
            int h = frame.Height;
            bool turned = rotateFlipType == RotateFlipType.Rotate90FlipNone || rotateFlipType == RotateFlipType.Rotate270FlipNone;
            int newWidth = turned ? h : w;
            int newHeight = turned ? w : h;

            int[] source = new int[w * h];
            BitmapData sourceData = frame.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++)
            {
                Marshal.Copy(sourceData.Scan0 + y * sourceData.Stride, source, y * w, w);
            }
            frame.UnlockBits(sourceData);

            int[] result = new int[newWidth * newHeight];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int nx, ny;
                    switch (rotateFlipType)
                    {
                        case RotateFlipType.RotateNoneFlipX: nx = w - 1 - x; ny = y; break;
                        case RotateFlipType.RotateNoneFlipY: nx = x; ny = h - 1 - y; break;
                        case RotateFlipType.Rotate90FlipNone: nx = h - 1 - y; ny = x; break;
                        case RotateFlipType.Rotate180FlipNone: nx = w - 1 - x; ny = h - 1 - y; break;
                        case RotateFlipType.Rotate270FlipNone: nx = y; ny = w - 1 - x; break;
                        default: nx = x; ny = y; break;
                    }
                    result[ny * newWidth + nx] = source[y * w + x];
                }
            }

            Bitmap bmp = new Bitmap(newWidth, newHeight, PixelFormat.Format32bppArgb);
            BitmapData resultData = bmp.LockBits(new Rectangle(0, 0, newWidth, newHeight), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < newHeight; y++)
            {
                Marshal.Copy(result, y * newWidth, resultData.Scan0 + y * resultData.Stride, newWidth);
            }
            bmp.UnlockBits(resultData);
            return bmp;
        }

        /// <summary>
        /// Runs beside a batch of frame edits until the batch's finally block cancels it.
        /// </summary>
        private void OnProgressDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            while (!worker.CancellationPending)
            {
                System.Threading.Thread.Sleep(20);
            }
            e.Cancel = true;
        }
        #endregion

        #region Close
        private void OnExitClick(object sender, EventArgs e)
        {
            // OnFormClosing deletes the temporary folders and saves the settings.
            Close();
        }

        /// <summary>
        /// Moves the temporary audio files of the recordings to the recycle bin.
        /// </summary>
        private void SendToRecycleBin()
        {
            for (int i = 0; i < ImageLoader.AudioTempFiles.Count; i++)
            {
                try
                {
                    if (File.Exists(ImageLoader.AudioTempFiles[i]))
                    {
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(ImageLoader.AudioTempFiles[i], Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                    }
                }
                catch
                {
                }
            }
            ImageLoader.AudioTempFiles.Clear();
        }
        #endregion

        /// <summary>
        /// Writes a debugging message to the trace listeners.
        /// </summary>
        public void dbg(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }

        #region Generic menu items
        private void OnSettingOneClick(object sender, EventArgs e)
        {
        }

        private void OnSettingTwoClick(object sender, EventArgs e)
        {
        }

        private void OnHelpItemThreeClick(object sender, EventArgs e)
        {
        }

        private void OnHelpItemFourClick(object sender, EventArgs e)
        {
        }

        private void OnHelpItemFiveClick(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
