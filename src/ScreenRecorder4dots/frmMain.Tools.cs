/*
 * Applies batch image tools to the frames between picSelector.StartFrame and picSelector.EndFrame,
 * and runs the text, red-eye and crop selection tools on the main picture box. Each batch handler
 * snapshots undo state through VideoActions.AddToUndoImages, then loads each frame file in the
 * range, transforms it, deletes the file and saves the result as JPEG under the same path. The
 * text tool is a paired sequence: BeginRegionSelection docks TextToolPanel above picMain, the
 * style handlers write to Settings.Default and repaint, ApplyTextToAllFrames stamps the text
 * through AddNewText, and ResetSelection undoes the layout. The mouse handlers record
 * SelectionStart and SelectionEnd and, on release, replace the selected frame through
 * SaveToSelectedFrame.
 */
using Licensing;
using ScreenRecorder4dots.Properties;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ScreenRecorder4dots
{
    public partial class frmMain : CustomForm2
    {
        /// <summary>
        /// Show(this) opens the dialog modeless with the main form as owner, so this handler
        /// returns at once and the main form stays usable while the dialog is open.
        /// </summary>
        private void OpenRedGreenBlueDialog(object sender, EventArgs e)
        {
            frmRedGreenBlue f = new frmRedGreenBlue();
            f.Show(this);
        }

        private void OpenBrightnessContrastDialog(object sender, EventArgs e)
        {
            frmBrightnessContrast f = new frmBrightnessContrast();
            f.Show(this);
        }

        private void OpenHslDialog(object sender, EventArgs e)
        {
            frmHSL f = new frmHSL();
            f.Show(this);
        }

        private void HandleNoOpClickA(object sender, EventArgs e)
        {
        }

        private void HandleNoOpClickB(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The sender must be a ToolStripMenuItem whose Tag holds an integer string; that integer
        /// is passed to ColorGrayscale as the kind. If the Tag does not parse, int.Parse throws,
        /// the finally block restores the form, and UpdateSelectedFrame is skipped because the
        /// exception propagates.
        /// </summary>
        private void ApplyGrayscaleToAllFrames(object sender, EventArgs e)
        {
            try
            {
                // The loop runs on the UI thread, so the wait cursor and Enabled = false are what
                // block user input until the finally block restores them.
                Cursor = Cursors.WaitCursor;
                Enabled = false;

                // RunWorkerAsync throws InvalidOperationException if bwProgress is still busy, so
                // the worker must be idle when this handler starts.
                bwProgress.RunWorkerAsync();

                // The undo snapshot is taken before any frame file is overwritten; taking it after
                // the loop would store the already changed images.
                VideoActions.AddToUndoImages();

                // The range is inclusive: StartFrame 3 and EndFrame 5 rewrite frames 3, 4 and 5.
                for (int i = picSelector.StartFrame; i <= picSelector.EndFrame; i++)
                {
                    string FileName = SliderScreenshotImages[i];
                    // If the loaded image is not a Bitmap, the as cast yields null and the Clone
                    // call below throws.
                    Bitmap Original = ImageLoader.ImageFromFile(FileName) as Bitmap;
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                    int kind = int.Parse(menuItem.Tag.ToString());
                    Bitmap bmp = ColorManager.ColorGrayscale((Bitmap)Original.Clone(), kind);
                    // Deleting and then saving under the same name keeps every frame's path and
                    // index unchanged, so SliderScreenshotImages needs no update.
                    if (File.Exists(FileName))
                    {
                        File.Delete(FileName);
                    }
                    bmp.Save(FileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                    Original.Dispose();
                    Original = null;
                    bmp.Dispose();
                    bmp = null;
                    // Disposing both bitmaps and forcing a collection on every pass keeps only one
                    // frame and its result in memory at a time.
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
            }
            finally
            {
                Cursor = null;
                Enabled = true;
                // CancelAsync only sets a cancellation request; bwProgress stops when its own work
                // loop checks CancellationPending.
                bwProgress.CancelAsync();
            }

            // This runs only when the loop finished without an exception, because it sits outside
            // the try block.
            UpdateSelectedFrame();
        }

        private void ApplyWatermarkToAllFrames(object sender, EventArgs e)
        {
            // The dialog gets a clone of the displayed image as its preview; the settings used in
            // the loop are read back through frmWatermark.Instance.
            frmWatermark f = new frmWatermark((Bitmap)picMain.Image.Clone());
            if (f.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    Enabled = false;

                    bwProgress.RunWorkerAsync();

                    VideoActions.AddToUndoImages();

                    for (int i = picSelector.StartFrame; i <= picSelector.EndFrame; i++)
                    {
                        string FileName = SliderScreenshotImages[i];
                        Bitmap Original = ImageLoader.ImageFromFile(FileName) as Bitmap;

                        // Original is passed without cloning here, but it is still disposed after
                        // the result is saved.
                        Bitmap bmp = WatermarkRenderer.ShowImage(Original, frmWatermark.Instance.Position, (int)frmWatermark.Instance.nudSize.Value, frmWatermark.Instance.opacity, frmWatermark.Instance.X, frmWatermark.Instance.Y, frmWatermark.Instance.WaterMarkImage);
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
                finally
                {
                    Cursor = null;
                    Enabled = true;
                    bwProgress.CancelAsync();
                }

                UpdateSelectedFrame();
            }
            // The dialog is disposed after either OK or Cancel.
            f.Dispose();
        }

        /// <summary>
        /// Works like ApplyGrayscaleToAllFrames: the menu item's Tag selects the kind passed to
        /// SwapColors.
        /// </summary>
        private void ApplySwapColorsToAllFrames(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Enabled = false;

                bwProgress.RunWorkerAsync();

                VideoActions.AddToUndoImages();

                for (int i = picSelector.StartFrame; i <= picSelector.EndFrame; i++)
                {
                    string FileName = SliderScreenshotImages[i];
                    Bitmap Original = ImageLoader.ImageFromFile(FileName) as Bitmap;
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                    int kind = int.Parse(menuItem.Tag.ToString());
                    Bitmap bmp = ColorManager.SwapColors((Bitmap)Original.Clone(), kind);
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
            finally
            {
                Cursor = null;
                Enabled = true;
                bwProgress.CancelAsync();
            }

            UpdateSelectedFrame();
        }

        private void ApplyBorderToAllFrames(object sender, EventArgs e)
        {
            frmBorder f = new frmBorder((Bitmap)picMain.Image.Clone());
            if (f.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    Enabled = false;

                    bwProgress.RunWorkerAsync();

                    VideoActions.AddToUndoImages();

                    for (int i = picSelector.StartFrame; i <= picSelector.EndFrame; i++)
                    {
                        string FileName = SliderScreenshotImages[i];
                        Bitmap Original = ImageLoader.ImageFromFile(FileName) as Bitmap;

                        // A border width is passed only when its style is enabled; for example,
                        // with Style2 false and widthB 5, the second width sent is 0.
                        Bitmap bmp = BorderRenderer.ShowBorders((Bitmap)Original.Clone(),
                            frmBorder.Instance.Style1,
                            frmBorder.Instance.Style2,
                            frmBorder.Instance.Style3,
                            frmBorder.Instance.ColorA,
                            frmBorder.Instance.ColorB,
                            frmBorder.Instance.ColorC,
                            frmBorder.Instance.Style1 ? frmBorder.Instance.widthA : 0,
                            frmBorder.Instance.Style2 ? frmBorder.Instance.widthB : 0,
                            frmBorder.Instance.Style3 ? frmBorder.Instance.widthC : 0,
                            frmBorder.Instance.Gradient,
                            frmBorder.Instance.ColorGrA,
                            frmBorder.Instance.ColorGrB,
                            frmBorder.Instance.Ellipse);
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
                finally
                {
                    Cursor = null;
                    Enabled = true;
                    bwProgress.CancelAsync();
                }

                UpdateSelectedFrame();
            }
        }

        /// <summary>
        /// The dialog is shown inside the try block, so after Cancel the finally block still resets
        /// the cursor, re-enables the form and calls CancelAsync on a worker that was never
        /// started, and UpdateSelectedFrame still runs.
        /// </summary>
        private void ApplyCanvasToAllFrames(object sender, EventArgs e)
        {
            try
            {
                // The dialog is seeded with picMain's control size, not with the size of the frame
                // image.
                frmCanvas f = new frmCanvas(Instance.picMain.Width, Instance.picMain.Height);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    Enabled = false;

                    bwProgress.RunWorkerAsync();

                    VideoActions.AddToUndoImages();

                    for (int i = picSelector.StartFrame; i <= picSelector.EndFrame; i++)
                    {
                        string FileName = SliderScreenshotImages[i];
                        Bitmap Original = ImageLoader.ImageFromFile(FileName) as Bitmap;
                        // The size and the unit flags Pixels, Percentage, Inches, Cm and Points
                        // are passed exactly as the dialog holds them; ChangeCanvas decides how
                        // they are interpreted.
                        Bitmap bmp = CanvasResizer.ChangeCanvas(Original,
                            frmCanvas.Instance.width,
                            frmCanvas.Instance.height,
                            frmCanvas.Instance.BackgroundColor,
                            frmCanvas.Instance.KeepRatio,
                            frmCanvas.Instance.Pixels,
                            frmCanvas.Instance.Percentage,
                            frmCanvas.Instance.Inches,
                            frmCanvas.Instance.Cm,
                            frmCanvas.Instance.Points);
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
            }
            finally
            {
                Cursor = null;
                Enabled = true;
                bwProgress.CancelAsync();
            }

            UpdateSelectedFrame();
        }

        private void BeginRegionSelection(object sender, EventArgs e)
        {
            // BeginRegionSelection and ResetSelection must be paired. Each shifts picMain by
            // TextToolPanel.Height in opposite directions, so calling either one twice in a row leaves
            // the layout off by one panel height.
            TextToolPanel.Visible = true;
            Controls.Add(TextToolPanel);
            // The panel takes picMain's old top edge at full client width, then picMain is pushed
            // down and shortened by the panel height: Top 40 and Height 500 with a 30 pixel panel
            // become Top 70 and Height 470.
            TextToolPanel.Top = picMain.Top;
            TextToolPanel.Left = 0;
            TextToolPanel.Width = ClientRectangle.Width;
            TextToolPanel.Visible = true;

            picMain.Top += TextToolPanel.Height;
            picMain.Height -= TextToolPanel.Height;

            // With IsSelectionActive true and SelectionStart empty, the next mouse down in
            // HandleSelectionMouseDown sets the selection anchor.
            IsSelectionActive = true;

            SelectionStart = Point.Empty;

            picMain.Cursor = Cursors.IBeam;

            Invalidate();
        }

        private void ToggleBoldText(object sender, EventArgs e)
        {
            // Settings.Default is the shared store for the text style; Invalidate asks picMain to
            // repaint so the change appears at once. The other toggles below follow the same
            // pattern.
            Settings.Default.TextBold = !Settings.Default.TextBold;
            BoldButton.BackColor = Settings.Default.TextBold ? this.HighlightColor : SystemColors.Control;
            picMain.Invalidate();
        }

        private void ToggleItalicText(object sender, EventArgs e)
        {
            Settings.Default.TextItalics = !Settings.Default.TextItalics;
            ItalicsButton.BackColor = Settings.Default.TextItalics ? this.HighlightColor : SystemColors.Control;
            picMain.Invalidate();
        }

        private void ToggleUnderlineText(object sender, EventArgs e)
        {
            Settings.Default.TextUnderline = !Settings.Default.TextUnderline;
            UnderlineButton.BackColor = Settings.Default.TextUnderline ? this.HighlightColor : SystemColors.Control;
            picMain.Invalidate();
        }

        private void ToggleStrikethroughText(object sender, EventArgs e)
        {
            Settings.Default.TextStrikethrough = !Settings.Default.TextStrikethrough;
            StrikethroughButton.BackColor = Settings.Default.TextStrikethrough ? this.HighlightColor : SystemColors.Control;
            picMain.Invalidate();
        }

        private void ChooseFontColor(object sender, EventArgs e)
        {
            // The dialog opens on the current button colour; if it is cancelled, the setting and
            // the button stay unchanged.
            ColorDialog cd = new ColorDialog();
            cd.Color = FontColorButton.BackColor;
            cd.FullOpen = true;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                Settings.Default.TextFontColor = cd.Color;
                FontColorButton.BackColor = cd.Color;
                picMain.Invalidate();
            }
        }

        private void ToggleVerticalText(object sender, EventArgs e)
        {
            Settings.Default.TextVertical = !Settings.Default.TextVertical;
            VerticalTextButton.BackColor = Settings.Default.TextVertical ? this.HighlightColor : SystemColors.Control;
            picMain.Invalidate();
        }

        /// <summary>
        /// IsBatchRunning stays true for the whole loop and is cleared in finally even if a frame
        /// fails. ResetSelection runs only after every frame in the range has been written.
        /// </summary>
        private void ApplyTextToAllFrames(object sender, EventArgs e)
        {
            picMain.Invalidate();
            try
            {
                IsBatchRunning = true;

                for (int i = picSelector.StartFrame; i <= picSelector.EndFrame; i++)
                {
                    string FileName = SliderScreenshotImages[i];

                    Bitmap Original = ImageLoader.ImageFromFile(FileName) as Bitmap;
                    // AddNewText returns a new bitmap; both it and Original are disposed once the
                    // file is saved.
                    Bitmap newImage = AddNewText(Original);

                    if (File.Exists(FileName))
                    {
                        File.Delete(FileName);
                    }
                    newImage.Save(FileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                    Original.Dispose();
                    Original = null;
                    newImage.Dispose();
                    newImage = null;
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }

                ResetSelection(null, null);
            }
            finally
            {
                IsBatchRunning = false;
            }
            picMain.Invalidate();
        }

        /// <summary>
        /// Reverses BeginRegionSelection: it moves picMain back up by the panel height, clears both
        /// selection points and reloads the frame. ApplyTextToAllFrames calls it with null
        /// arguments.
        /// </summary>
        private void ResetSelection(object sender, EventArgs e)
        {
            // Controls.Remove detaches the panel without disposing it, so BeginRegionSelection can
            // add the same panel again.
            Controls.Remove(TextToolPanel);

            picMain.Top -= TextToolPanel.Height;
            picMain.Height += TextToolPanel.Height;

            picMain.Cursor = null;

            IsSelectionActive = false;

            SelectionStart = Point.Empty;
            SelectionEnd = Point.Empty;

            // The overlay is disposed and set to null so that later checks see no overlay.
            if (SelectionOverlay != null)
            {
                SelectionOverlay.Dispose();
                SelectionOverlay = null;
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
            UpdateSelectedFrame();
        }

        private void ChangeTextFont(object sender, EventArgs e)
        {
            Settings.Default.TextFont = FontNameBox.Text;
            picMain.Invalidate();
        }

        /// <summary>
        /// Text that is not an integer, such as "12.5" or an empty box, makes int.Parse throw; the
        /// exception is swallowed and the previous size is kept, while "14" sets the size to 14.
        /// </summary>
        private void ChangeTextFontSize(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.TextFontSize = int.Parse(FontSizeBox.Text);
            }
            catch
            {
            }
            picMain.Invalidate();
        }

        /// <summary>
        /// Same as ChangeTextFontSize, but it also stores the font name, which is saved even when
        /// the size fails to parse.
        /// </summary>
        private void ChangeTextFontAndSize(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.TextFontSize = int.Parse(FontSizeBox.Text);
            }
            catch
            {
            }
            Settings.Default.TextFont = FontNameBox.Text;
            picMain.Invalidate();
        }

        private void HandleSelectionMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // In red-eye and crop mode, the first press stores raw control coordinates;
            // HandleSelectionMouseUp later subtracts the image offsets itself.
            if (IsRedEyeMode || IsCropMode)
            {
                if (SelectionStart == Point.Empty)
                {
                    SelectionStart = new Point(e.X, e.Y);
                }
            }

            if (IsSelectionActive && SelectionStart == Point.Empty)
            {
                // Converts from control to image pixels: with ImageOffsetX 20, e.X 120, image
                // width 1920 and DisplayWidth 960, imageX = 100 * 1920 / 960 = 200.
                float controlX = e.X - ImageOffsetX;
                float imageX = controlX * this.CurrentImage.Width / this.DisplayWidth;

                float controlY = e.Y - ImageOffsetY;
                float imageY = (controlY) * this.CurrentImage.Height / DisplayHeight;

                SelectionStart = new Point((int)imageX, (int)imageY);

                TextToolPanel.Focus();

                // Focus moves to TextToolPanel and then to HiddenFocusBox, so keystrokes don't reach
                // the control under the mouse.
                HiddenFocusBox.Focus();
            }
            else if (IsSelectionActive && SelectionStart != Point.Empty)
            {
                float controlX = e.X - ImageOffsetX;
                float imageX = controlX * this.CurrentImage.Width / this.DisplayWidth;

                float controlY = e.Y - ImageOffsetY;
                float imageY = (controlY) * this.CurrentImage.Height / DisplayHeight;

                // The rectangle runs from SelectionStart with size SelectionEnd minus
                // SelectionStart. A press inside it starts a drag anchored at PendingPoint, and a
                // press outside it starts a new selection at the click.
                Region region = new Region(new RectangleF(SelectionStart, new SizeF(SelectionEnd.X - SelectionStart.X, SelectionEnd.Y - SelectionStart.Y)));
                if (region.IsVisible(new Point((int)imageX, (int)imageY)) && !IsDraggingHandle)
                {
                    IsDraggingHandle = true;
                    PendingPoint = new Point((int)imageX, (int)imageY);
                }
                else
                {
                    SelectionStart = new Point((int)imageX, (int)imageY);
                }
                region.Dispose();
                picMain.Invalidate();
            }
        }

        private void HandleSelectionMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Dragging ends on every release, whatever mode is active.
            IsDraggingHandle = false;
            if (IsRedEyeMode)
            {
                IsRedEyeMode = false;

                // Red-eye removal works on a clone of the current image; SaveToSelectedFrame
                // writes that result over the selected frame and disposes it.
                Bitmap bmp = ColorManager.RedEyeRemoval((Bitmap)this.CurrentImage.Clone(), SelectionStart, SelectionEnd);

                Instance.SaveToSelectedFrame(bmp);

                IsRedEyeMode = false;
                SelectionStart = Point.Empty;
                SelectionEnd = Point.Empty;
                Cursor = null;
            }
            else if (IsCropMode)
            {
                IsCropMode = false;

                // Both stored points are converted to image pixels with the same offset and scale
                // as in HandleSelectionMouseDown.
                float startX = SelectionStart.X - ImageOffsetX;
                float endX = SelectionEnd.X - ImageOffsetX;
                float startY = SelectionStart.Y - ImageOffsetY;
                float endY = SelectionEnd.Y - ImageOffsetY;

                int left = (int)(startX * this.CurrentImage.Width / DisplayWidth);
                int right = (int)(endX * this.CurrentImage.Width / DisplayWidth);
                int top = (int)(startY * this.CurrentImage.Height / DisplayHeight);
                int bottom = (int)(endY * this.CurrentImage.Height / DisplayHeight);

                // The swaps allow dragging in any direction: start (300, 200) and end (100, 50) at
                // scale 2 with zero offsets give left 600 and right 200, which are swapped to the
                // range 200 to 600.
                if (left > right)
                {
                    int swap = left;
                    left = right;
                    right = swap;
                }

                if (top > bottom)
                {
                    int swap = top;
                    top = bottom;
                    bottom = swap;
                }

                // A click with no drag gives zero width or height: nothing is cropped.
                if (right > left && bottom > top)
                {
                    // The crop copies the source rectangle at one-to-one pixel size into a new
                    // bitmap of the same width and height.
                    Bitmap cropped = new Bitmap(right - left, bottom - top);
                    using (Graphics g = Graphics.FromImage(cropped))
                    {
                        g.DrawImage(
                          CurrentImage,
                          new Rectangle(0, 0, right - left, bottom - top),
                          new Rectangle(left, top, right - left, bottom - top),
                          GraphicsUnit.Pixel);
                    }

                    Instance.SaveToSelectedFrame(cropped);
                }
                SelectionStart = Point.Empty;
                SelectionEnd = Point.Empty;
            }

            // PickColorMode is reset to 0 on every mouse release, whichever branch ran.
            ScreenRecorder4dots.Properties.Settings.Default.PickColorMode = 0;
        }

        /// <summary>
        /// Overwrites the file of SelectedFrame with bmp as JPEG and disposes bmp, so callers must
        /// not use the bitmap after passing it. No undo snapshot is taken here.
        /// </summary>
        public void SaveToSelectedFrame(Bitmap bmp)
        {
            string FrameFileName = SliderScreenshotImages[SelectedFrame];
            if (File.Exists(FrameFileName))
            {
                File.Delete(FrameFileName);
            }
            bmp.Save(FrameFileName, System.Drawing.Imaging.ImageFormat.Jpeg);

            bmp.Dispose();
            bmp = null;
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
