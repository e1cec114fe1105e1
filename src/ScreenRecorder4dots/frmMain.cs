/*
 * Builds one recording frame per call. It copies the entire screen, a user-set area or a chosen
 * window into a reused bitmap, draws pointer effects and optional text lines on it, and saves it
 * as a numbered JPEG. Fields carry state from one call to the next: the bitmap and its geometry, a
 * cached brush and patch, the last cursor image, and counters that time the zoom and click-wave
 * animations. A left press is signalled by setting the public ControlMouseDownLeft before a
 * capture, and each capture clears it at the end, so a held button must be flagged again before
 * every frame. ShowRecordWindow prepares a recording by clearing the recorded clicks and showing
 * the record form in the lower right of the working area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using Licensing;


namespace ScreenRecorder4dots
{
    public partial class frmMain : CustomForm2
    {

        /// <summary>
        /// Copied into the Time of each recorded click; it is not changed anywhere in this code.
        /// </summary>
        public int TickCount = 0;
        /// <summary>
        /// Set to "Stop" when the record window is shown.
        /// </summary>
        public string timScreenshotTag = "";
        /// <summary>
        /// Number of frames attempted; each file name uses the value before the increment, so the
        /// first frame is numbered 00000000.
        /// </summary>
        public int ScrCount = 0;
        /// <summary>
        /// True when the previous frame saw ControlMouseDownLeft set; comparing it with the current
        /// flag finds the press and release edges.
        /// </summary>
        bool mouseWasDown = false;
        /// <summary>
        /// Frames since the press, starting at 1; it drives the zoom-in ramp and is set to -1 on
        /// release.
        /// </summary>
        int zoomInFrame = 0;
        // Starts past any zoom-out, so no zoom box is drawn before the first press.
        int zoomOutFrame = int.MaxValue / 2;
        /// <summary>
        /// Click-wave counter; -1 means no wave, a press sets it to 1, and it then rises every
        /// frame, with the wave drawn only up to MouseDownWaveFrames.
        /// </summary>
        int mouseDownWaveFrame = -1;
        /// <summary>
        /// Clicks collected while recording; cleared when the record window is shown.
        /// </summary>
        public List<RecordMouseClick> RecordMouseClicks;
        /// <summary>
        /// Path of the last frame that was saved.
        /// </summary>
        public string ActiveScreenshotImage = null;
        /// <summary>
        /// Geometry of the previous frame; a change in any of these four values makes the next
        /// capture allocate a new bitmap.
        /// </summary>
        int lastCaptureWidth = 0;
        int lastCaptureHeight = 0;
        int lastCaptureLeft = 0;
        int lastCaptureTop = 0;
        /// <summary>
        /// Frame canvas reused across captures as long as the geometry stays the same.
        /// </summary>
        Bitmap captureBitmap = null;
        /// <summary>
        /// Square patch for the grayscale or highlight effect, rebuilt when MouseCircleRadius
        /// changes; mouseCircleBitmapSize holds the radius it was made for.
        /// </summary>
        Bitmap mouseCircleBitmap = null;
        int mouseCircleBitmapSize = 0;
        /// <summary>
        /// Cached circle brush, replaced only when the opacity or color setting changes.
        /// </summary>
        SolidBrush mouseCircleBrush = null;
        Color lastMouseCircleColor = Color.FromArgb(0, 0, 0, 0);
        /// <summary>
        /// Bounds of the screen that contains the origin, read on the first capture.
        /// </summary>
        Rectangle screenBounds;
        /// <summary>
        /// Last cursor image; kept across frames and refetched only when the cursor is reported as
        /// changed.
        /// </summary>
        Bitmap cursorImage;
        /// <summary>
        /// Left-press flag read by each capture and cleared in its finally block.
        /// </summary>
        public bool ControlMouseDownLeft = false;
        public static frmMain Instance;

        /// <summary>
        /// Sets the folder and file name, works out the capture rectangle, and copies the screen
        /// into captureBitmap. It then layers the circle, highlight, click wave, zoom box, cursor
        /// and text in that order and saves a JPEG. Later layers paint over earlier ones, and the
        /// highlight and zoom read pixels already drawn, so reordering the steps changes the
        /// output.
        /// </summary>
        private void CaptureScreenshot(object sender, EventArgs e)
        {
            try
            {
                // The folder is created if missing and added to ScreenshotSaveFolders only once,
                // since IndexOf keeps duplicates out.
                string ImageSaveFolder = ImageLoader.CaptureFolder;
                if (!Directory.Exists(ImageSaveFolder))
                {
                    Directory.CreateDirectory(ImageSaveFolder);
                }
                if (ImageLoader.ScreenshotSaveFolders.IndexOf(ImageSaveFolder) < 0)
                {
                    ImageLoader.ScreenshotSaveFolders.Add(ImageSaveFolder);
                }

                // ScrCount 12 gives LAST_SCREENSHOT_00000012.jpg. The count rises before any
                // capture work, so a frame that fails later leaves a gap in the numbers.
                string framePath = Path.Combine(ImageSaveFolder, "LAST_SCREENSHOT_" + ScrCount.ToString("D8") + ".jpg");
                ScrCount++;

                int captureWidth = 0, captureHeight = 0;
                int captureLeft = 0, captureTop = 0;

                // Screen bounds are read on the first frame and then reused;
                // Screen.GetBounds(Point.Empty) returns the screen containing the origin.
                if (ScrCount == 1 || screenBounds == Rectangle.Empty)
                {
                    screenBounds = Screen.GetBounds(Point.Empty);
                }
                // In entire-screen mode captureLeft and captureTop stay 0, so the pointer needs no
                // shift later.
                if (Properties.Settings.Default.CaptureEntireScreen)
                {
                    captureWidth = screenBounds.Width;
                    captureHeight = screenBounds.Height;
                }
                else if (Properties.Settings.Default.CaptureArea)
                {
                    // The area is inset by HandleSize on every side. For example, fWidth 500 and
                    // HandleSize 8 give captureWidth 484 and captureLeft = fLeft + 8.
                    captureHeight = Properties.Settings.Default.fHeight - (2 * Properties.Settings.Default.HandleSize);
                    captureWidth = Properties.Settings.Default.fWidth - (2 * Properties.Settings.Default.HandleSize);
                    captureTop = Properties.Settings.Default.fTop + Properties.Settings.Default.HandleSize;
                    captureLeft = Properties.Settings.Default.fLeft + Properties.Settings.Default.HandleSize;
                }
                else if (Properties.Settings.Default.CaptureWindow)
                {
                    // Get the coordinates of the selected window
                    RECT windowrect;
                    // The window handle comes from frmRecord's static Instance, so the record form
                    // must exist in window mode.
                    Win32Api.GetWindowRect(frmRecord.Instance.RecordWindowHandle, out windowrect);

                    captureHeight = windowrect.Height;
                    captureWidth = windowrect.Width;
                    captureLeft = windowrect.Left;
                    captureTop = windowrect.Top;
                }

                // Must make the width and height of an image and video even, see: http://code.google.com/p/dshowencoder/wiki/VideoSizes
                if (captureWidth % 2 == 1) captureWidth++;
                // For example, a 483 by 271 window is captured as 484 by 272.
                if (captureHeight % 2 == 1) captureHeight++;

                // A new bitmap is made only when none exists or the geometry changed, and that
                // includes a move that keeps the same size.
                if ((captureBitmap == null) || captureWidth != lastCaptureWidth || captureHeight != lastCaptureHeight || captureLeft != lastCaptureLeft || captureTop != lastCaptureTop)
                {
                    captureBitmap = new Bitmap(captureWidth, captureHeight);
                }
                lastCaptureWidth = captureWidth;
                lastCaptureHeight = captureHeight;
                lastCaptureLeft = captureLeft;
                lastCaptureTop = captureTop;

                // Clearing to black first means any part the screen copy does not cover shows
                // black rather than the previous frame.
                using (Graphics g = Graphics.FromImage(captureBitmap))
                {
                    g.Clear(Color.Black);

                    if (Properties.Settings.Default.CaptureEntireScreen)
                    {
                        // Copies from the screen origin, matching bounds read at Point.Empty.
                        g.CopyFromScreen(new Point(0, 0), new Point(0, 0), screenBounds.Size);
                    }
                    else if (Properties.Settings.Default.CaptureArea || Properties.Settings.Default.CaptureWindow)
                    {
                        g.CopyFromScreen(captureLeft, captureTop, 0, 0, new Size(captureWidth, captureHeight));
                    }

                    Point MousePos = new Point();
                    // When the cursor changed, the new image is fetched and the position comes
                    // back through the ref argument. Otherwise the cached cursorImage is reused
                    // with the current Control.MousePosition.
                    if (CursorCapture.HasCursorChanged())
                    {
                        cursorImage = CursorCapture.GetCursorBitmapAt(ref MousePos, 1d);
                    }
                    else
                    {
                        MousePos.X = Control.MousePosition.X;
                        MousePos.Y = Control.MousePosition.Y;
                    }
                    // The pointer is in screen coordinates; an area or window frame starts at
                    // (captureLeft, captureTop).
                    MousePos.Offset(-captureLeft, -captureTop);
                    // For example, a pointer at (700, 400) with an area starting at (500, 300)
                    // sits at (200, 100) in the frame.
                    int LastMouseX = MousePos.X;
                    int LastMouseY = MousePos.Y;

                    // Draw mouse cicle around position of mouse cursor
                    if (Properties.Settings.Default.DrawMouseCircle)
                    {
                        //Attempt to reuse mouseCircleBrush
                        var selMouseCircleColor = Color.FromArgb(Properties.Settings.Default.MouseCircleOpacity, Properties.Settings.Default.MouseCircleColor);
                        // Components are compared one by one rather than with Color equality,
                        // which also weighs whether a color is named, so the same ARGB value keeps
                        // the existing brush.
                        bool reallyNewColor = (lastMouseCircleColor.R != selMouseCircleColor.R ||
                                               lastMouseCircleColor.G != selMouseCircleColor.G ||
                                               lastMouseCircleColor.B != selMouseCircleColor.B ||
                                               lastMouseCircleColor.A != selMouseCircleColor.A);
                        if (mouseCircleBrush == null || reallyNewColor)
                        {
                            mouseCircleBrush = new SolidBrush(Color.FromArgb(Properties.Settings.Default.MouseCircleOpacity, Properties.Settings.Default.MouseCircleColor));
                            lastMouseCircleColor = selMouseCircleColor;
                        }
                        // MouseCircleRadius is used as the full width of the ellipse box, centred
                        // on the pointer: a setting of 40 at (200, 100) fills a 40 by 40 box from
                        // (180, 80).
                        g.FillEllipse(mouseCircleBrush, MousePos.X - (Properties.Settings.Default.MouseCircleRadius / 2), MousePos.Y - (Properties.Settings.Default.MouseCircleRadius / 2), Properties.Settings.Default.MouseCircleRadius, Properties.Settings.Default.MouseCircleRadius);
                    }

                    if (Properties.Settings.Default.GrayscaleMouseCircle || Properties.Settings.Default.HighlightMouseCircle)
                    {
                        // The patch is copied after the filled circle above, so that fill is part
                        // of what gets brightened or darkened.
                        if (mouseCircleBitmap == null || mouseCircleBitmapSize != Properties.Settings.Default.MouseCircleRadius)
                        {
                            mouseCircleBitmap = new Bitmap(Properties.Settings.Default.MouseCircleRadius, Properties.Settings.Default.MouseCircleRadius);
                            mouseCircleBitmapSize = Properties.Settings.Default.MouseCircleRadius;
                        }

                        using (Graphics patchGraphics = Graphics.FromImage(mouseCircleBitmap))
                        {
                            // Copies the MouseCircleRadius square around the pointer from the
                            // frame into the patch at one to one scale.
                            patchGraphics.DrawImage(captureBitmap,
                                 new Rectangle(0, 0, mouseCircleBitmap.Width, mouseCircleBitmap.Height),
                                 new Rectangle(MousePos.X - (Properties.Settings.Default.MouseCircleRadius / 2), MousePos.Y - (Properties.Settings.Default.MouseCircleRadius / 2), Properties.Settings.Default.MouseCircleRadius, Properties.Settings.Default.MouseCircleRadius),
                                 GraphicsUnit.Pixel);
                        }

                        /***** BEGIN Mouse Highlight *****/
                        Bitmap highlightPatch = null;
                        // Grayscale wins if both options are on. It calls AdjustBrightness with
                        // -75 and the highlight uses 75; the returned bitmap is disposed after it
                        // is drawn.
                        if (Properties.Settings.Default.GrayscaleMouseCircle)
                        {
                            highlightPatch = ImageAdjuster.AdjustBrightness(mouseCircleBitmap, -75, 0, 1f);
                        }
                        else if (Properties.Settings.Default.HighlightMouseCircle)
                        {
                            highlightPatch = ImageAdjuster.AdjustBrightness(mouseCircleBitmap, 75, 0, 1f);
                        }
                        using (Graphics highlightGraphics = Graphics.FromImage(highlightPatch))
                        {
                            // A new Region is unbounded, so excluding the ellipse inscribed in the
                            // patch leaves everything outside the disc. That part is painted olive
                            // and then made transparent, so only the disc is drawn back over the
                            // frame.
                            using (Region outsideCircle = new Region())
                            {
                                using (var circlePath = new System.Drawing.Drawing2D.GraphicsPath())
                                {
                                    circlePath.AddEllipse(new Rectangle(0, 0, highlightPatch.Width, highlightPatch.Height));
                                    outsideCircle.Exclude(circlePath);
                                    highlightGraphics.FillRegion(Brushes.Olive, outsideCircle);
                                    highlightPatch.MakeTransparent(Color.Olive);

                                    // The patch returns to the same square it was taken from, so
                                    // the altered disc lines up with the original pixels.
                                    g.DrawImage(highlightPatch,
                                        new Rectangle(MousePos.X - (Properties.Settings.Default.MouseCircleRadius / 2), MousePos.Y - (Properties.Settings.Default.MouseCircleRadius / 2), Properties.Settings.Default.MouseCircleRadius, Properties.Settings.Default.MouseCircleRadius),
                                        new Rectangle(0, 0, highlightPatch.Width, highlightPatch.Height),
                                        System.Drawing.GraphicsUnit.Pixel);
                                }
                            }
                        }
                        highlightPatch.Dispose();
                        highlightPatch = null;
                        /***** END Mouse Highlight *****/
                    }
                    // Drawn only while a wave is active and its counter has not passed
                    // MouseDownWaveFrames.
                    if (Properties.Settings.Default.MouseDownWave && mouseDownWaveFrame != -1 && mouseDownWaveFrame <= Properties.Settings.Default.MouseDownWaveFrames)
                    {
                        Double mouseCircleRadius = Properties.Settings.Default.MouseCircleRadius;
                        Double currentWaveFrame = mouseDownWaveFrame;
                        Double mouseDownWaveFrames = Properties.Settings.Default.MouseDownWaveFrames;
                        // Diameter grows and alpha falls linearly. With MouseCircleRadius 40 and
                        // 10 wave frames, frame 5 gives diameter 20 and alpha 127, and frame 10
                        // gives diameter 40 and alpha 0.
                        Double waveDiameter = currentWaveFrame * mouseCircleRadius / mouseDownWaveFrames;

                        Double colorMaxVal = 255;
                        Double mouseDownWaveColorOpacity = colorMaxVal - (currentWaveFrame * colorMaxVal / mouseDownWaveFrames);
                        using (Pen p = new Pen(Color.FromArgb((int)mouseDownWaveColorOpacity, Properties.Settings.Default.MouseDownWaveColor), 4))
                        {
                            g.DrawEllipse(p, MousePos.X - (int)(waveDiameter / 2), MousePos.Y - (int)(waveDiameter / 2), (int)waveDiameter, (int)waveDiameter);
                        }
                    }

                    // The counter keeps rising after the wave ends until the next press resets it;
                    // only the draw check above limits it. This step runs before the press check
                    // below, so the wave first appears on the frame after the press.
                    if (mouseDownWaveFrame != -1)
                    {
                        mouseDownWaveFrame++;
                    }

                    bool cursorDrawn = false;
                    // Pressed branch. The flag is cleared after every capture, so the button
                    // counts as held only while it is set again before each frame.
                    if (ControlMouseDownLeft)
                    {
                        // Press edge: restart the zoom-in and the wave at frame 1 and end any
                        // zoom-out. A click is recorded only when a click sound file is
                        // configured.
                        if (!mouseWasDown)
                        {
                            zoomInFrame = 1;
                            mouseDownWaveFrame = 1;
                            zoomOutFrame = -1;
                            if (Properties.Settings.Default.MouseClickSoundFile != string.Empty)
                            {
                                RecordMouseClick rmc = new RecordMouseClick();
                                rmc.LeftButton = true;
                                rmc.Time = TickCount;
                                RecordMouseClicks.Add(rmc);
                            }
                        }
                        mouseWasDown = true;

                        if (Properties.Settings.Default.ZoomMouseDown)
                        {
                            // The cursor is drawn before the zoom so the magnified copy shows it.
                            // Setting cursorDrawn stops it being drawn a second time over the zoom box.
                            if (cursorImage != null) g.DrawImage(cursorImage, MousePos);
                            cursorDrawn = true;

                            double w = Properties.Settings.Default.ZoomMouseDownWidth;
                            double h = Properties.Settings.Default.ZoomMouseDownHeight;
                            double scale = Properties.Settings.Default.ZoomMouseDownScale;
                            // Scale ramps from 1 to ZoomMouseDownScale over ZoomMouseDownFrames
                            // and then holds; scale 2 over 10 frames gives 1.5 at frame 5.
                            if (zoomInFrame < Properties.Settings.Default.ZoomMouseDownFrames)
                            {
                                Double frame = zoomInFrame;
                                Double frames = Properties.Settings.Default.ZoomMouseDownFrames;
                                Double extraScale = scale - 1;
                                scale = ((frame * extraScale) / frames) + 1;
                            }

                            // The source is a ZoomMouseDownWidth by ZoomMouseDownHeight box around
                            // the pointer, stretched into a box with the same centre that is scale
                            // times larger. With width 100 and scale 1.5 the target is 150 wide.
                            double tw = (w * scale);
                            double th = (h * scale);
                            int zoomWidth = (int)tw;
                            int zoomHeight = (int)th;
                            g.DrawImage(captureBitmap,
                                new Rectangle(MousePos.X - (zoomWidth / 2), MousePos.Y - (zoomHeight / 2), zoomWidth, zoomHeight),
                                new Rectangle(MousePos.X - (Properties.Settings.Default.ZoomMouseDownWidth / 2), MousePos.Y - (Properties.Settings.Default.ZoomMouseDownHeight / 2), Properties.Settings.Default.ZoomMouseDownWidth, Properties.Settings.Default.ZoomMouseDownHeight),
                                GraphicsUnit.Pixel);
                            // A 3 pixel dark gray border outlines the magnified box.
                            using (Pen p = new Pen(Color.DarkGray, 3))
                            {
                                g.DrawRectangle(p, new Rectangle(MousePos.X - (zoomWidth / 2), MousePos.Y - (zoomHeight / 2), zoomWidth, zoomHeight));
                            }
                        }

                        // Counts held frames, so the scale ramp advances only while the flag keeps
                        // being set.
                        zoomInFrame++;
                    }
                    else
                    {
                        // Release edge: stop the zoom-in and start the zoom-out at frame 1.
                        if (mouseWasDown)
                        {
                            zoomInFrame = -1;
                            zoomOutFrame = 1;
                        }
                        mouseWasDown = false;

                        // Zoom-out is drawn for frames 1 up to ZoomMouseDownFrames minus 1 after a
                        // release, with the cursor drawn first as in the pressed branch.
                        if (Properties.Settings.Default.ZoomMouseDown && zoomOutFrame < Properties.Settings.Default.ZoomMouseDownFrames)
                        {
                            cursorDrawn = true;
                            if (cursorImage != null) g.DrawImage(cursorImage, MousePos);

                            double w = Properties.Settings.Default.ZoomMouseDownWidth;
                            double h = Properties.Settings.Default.ZoomMouseDownHeight;
                            double scale = Properties.Settings.Default.ZoomMouseDownScale;
                            if (zoomOutFrame < Properties.Settings.Default.ZoomMouseDownFrames)
                            {
                                // Scale shrinks from ZoomMouseDownScale toward 1. With scale 2
                                // over 10 frames it is 1.9 at frame 1 and 1.1 at frame 9, after
                                // which no box is drawn.
                                Double frame = zoomOutFrame;
                                Double frames = Properties.Settings.Default.ZoomMouseDownFrames;
                                Double extraScale = scale - 1;
                                scale = scale - ((frame * extraScale) / frames);
                            }

                            double tw = (w * scale);
                            double th = (h * scale);
                            int zoomWidth = (int)tw;
                            int zoomHeight = (int)th;
                            g.DrawImage(captureBitmap,
                                new Rectangle(MousePos.X - (zoomWidth / 2), MousePos.Y - (zoomHeight / 2), zoomWidth, zoomHeight),
                                new Rectangle(MousePos.X - (Properties.Settings.Default.ZoomMouseDownWidth / 2), MousePos.Y - (Properties.Settings.Default.ZoomMouseDownHeight / 2), Properties.Settings.Default.ZoomMouseDownWidth, Properties.Settings.Default.ZoomMouseDownHeight),
                                GraphicsUnit.Pixel);
                            using (Pen p = new Pen(Color.DarkGray, 3))
                            {
                                g.DrawRectangle(p, new Rectangle(MousePos.X - (zoomWidth / 2), MousePos.Y - (zoomHeight / 2), zoomWidth, zoomHeight));
                            }
                        }
                        // Advances on every unpressed frame, so once it reaches
                        // ZoomMouseDownFrames the zoom-out stays off until the next release.
                        zoomOutFrame++;
                    }

                    // Without a zoom box the cursor is drawn here, above the circle, highlight and
                    // wave.
                    if (!cursorDrawn)
                    {
                        if (cursorImage != null)
                        {
                            g.DrawImage(cursorImage, MousePos);
                        }
                    }

                    /***** BEGIN Print Date Times *****/
                    if (Properties.Settings.Default.PrintDateTime || Properties.Settings.Default.PrintDateTimeElapsedTime || Properties.Settings.Default.PrintFrameNumber)
                    {
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        // Point size becomes pixels at 72 points per inch, so 12 points at 96 dpi
                        // gives 16 pixels. The font is built in pixel units, so its Size can be
                        // passed directly as the em size of the text paths below.
                        float FontSizeInPixels = (g.DpiY * Properties.Settings.Default.PrintDateTimeFontSize) / 72;
                        using (Font printFont = new Font(this.Font.FontFamily, FontSizeInPixels, FontStyle.Bold, GraphicsUnit.Pixel))
                        {
                            var startX = 0; // top left corner
                            var startY = 0; // top left corner
                            var rightEdge = 0; // right edge
                            var xOffset = Properties.Settings.Default.PrintDateTimeXOffset;
                            var yOffset = Properties.Settings.Default.PrintDateTimeYOffset;
                            using (SolidBrush textBrush = new SolidBrush(Properties.Settings.Default.PrintDateTimeFontColor))
                            {
                                // get the measurements needed to draw in the various positions
                                var dmNow = DateTime.Now;
                                var dateTimeText = dmNow.ToString(Properties.Settings.Default.PrintDateTimeFormat);
                                // A line is measured only when it is enabled; disabled lines keep
                                // zero size, so they neither widen nor heighten the block.
                                var dateTimeSize = Properties.Settings.Default.PrintDateTime ? g.MeasureString(dateTimeText, printFont) : SizeF.Empty;
                                var lineWidth = (int)dateTimeSize.Width;
                                var lineHeight = (int)dateTimeSize.Height;

                                var elapsedText = String.Empty;
                                SizeF elapsedSize = new SizeF();
                                int elapsedWidth = 0;
                                int elapsedHeight = 0;
                                if (Properties.Settings.Default.PrintDateTimeElapsedTime)
                                {
                                    DateTime NowTime = DateTime.Now;
                                    // The elapsed span becomes a DateTime counted from year 1 so a
                                    // date-time format can show it; 65 seconds printed as HH:mm:ss
                                    // reads 00:01:05.
                                    TimeSpan ts = NowTime - frmRecord.Instance.RecordingStartDateTime;
                                    DateTime ElapsedTime = new DateTime(ts.Ticks);
                                    elapsedText = ElapsedTime.ToString(Properties.Settings.Default.PrintDateTimeElapsedTimeFormat);
                                    elapsedSize = g.MeasureString(elapsedText, printFont);
                                    elapsedWidth = (int)elapsedSize.Width;
                                    elapsedHeight = (int)elapsedSize.Height;
                                }

                                var frameNumberText = String.Empty;
                                SizeF frameNumberSize = new SizeF();
                                int frameNumberWidth = 0;
                                int frameNumberHeight = 0;
                                if (Properties.Settings.Default.PrintFrameNumber)
                                {
                                    // The recorder's frame number is read and then advanced, but
                                    // only while frame numbers are printed.
                                    frameNumberText = "Frame " + frmRecord.Instance.RecordingFrameNumber.ToString();
                                    frameNumberSize = g.MeasureString(frameNumberText, printFont);
                                    frameNumberWidth = (int)frameNumberSize.Width;
                                    frameNumberHeight = (int)frameNumberSize.Height;
                                    frmRecord.Instance.RecordingFrameNumber = frmRecord.Instance.RecordingFrameNumber + 1;
                                }

                                int bottomEdge = captureBitmap.Height; // bottom edge
                                rightEdge = captureBitmap.Width; // right edge
                                int topEdge = 0; // top edge
                                // The block takes the widest line and the tallest single line.
                                // Each printed line below then moves down by that height, so the
                                // block is that height times the printed lines.
                                lineWidth = Math.Max(lineWidth, Math.Max(elapsedWidth, frameNumberWidth));
                                lineHeight = Math.Max(lineHeight, Math.Max(elapsedHeight, frameNumberHeight));
                                // For example, three enabled lines whose tallest is 20 pixels give
                                // blockHeight 60.
                                int blockHeight = lineHeight * ((Properties.Settings.Default.PrintDateTime ? 1 : 0) + (Properties.Settings.Default.PrintDateTimeElapsedTime ? 1 : 0) + (Properties.Settings.Default.PrintFrameNumber ? 1 : 0));

                                // Codes 0 to 8 form a three by three grid read row by row: 0 to 2
                                // are top, 3 to 5 middle and 6 to 8 bottom, each ordered left,
                                // middle, right. Any other value leaves the block at (0, 0) with
                                // no offset.
                                if (Properties.Settings.Default.PrintDateTimeLocation == 7) //BottomMiddle
                                {
                                    // Centred positions use captureWidth and captureHeight, which
                                    // equal the bitmap size because the bitmap is made from them.
                                    startX = captureWidth / 2 - lineWidth / 2 + xOffset;
                                    startY = bottomEdge - blockHeight - yOffset;
                                }
                                else if (Properties.Settings.Default.PrintDateTimeLocation == 6) //BottomLeft
                                {
                                    startX = startX + xOffset;
                                    startY = bottomEdge - blockHeight - yOffset;
                                }
                                else if (Properties.Settings.Default.PrintDateTimeLocation == 8) //BottomRight
                                {
                                    // Offsets push inward from the right and bottom edges. A width
                                    // of 1920, lineWidth 200 and xOffset 10 give startX 1710; a
                                    // height of 1080, blockHeight 60 and yOffset 10 give startY
                                    // 1010.
                                    startX = rightEdge - lineWidth - xOffset;
                                    startY = bottomEdge - blockHeight - yOffset;
                                }
                                else if (Properties.Settings.Default.PrintDateTimeLocation == 4) //MiddleCenter
                                {
                                    startX = captureWidth / 2 - lineWidth / 2 + xOffset;
                                    startY = captureHeight / 2 - blockHeight / 2 + yOffset;
                                }
                                else if (Properties.Settings.Default.PrintDateTimeLocation == 3) //MiddleLeft
                                {
                                    startX = startX + xOffset;
                                    startY = captureHeight / 2 - blockHeight / 2 + yOffset;
                                }
                                else if (Properties.Settings.Default.PrintDateTimeLocation == 5) //MiddleRight
                                {
                                    startX = rightEdge - lineWidth - xOffset;
                                    startY = captureHeight / 2 - blockHeight / 2 + yOffset;
                                }
                                else if (Properties.Settings.Default.PrintDateTimeLocation == 1) //TopMiddle
                                {
                                    startX = captureWidth / 2 - lineWidth / 2 + xOffset;
                                    startY = topEdge + yOffset;
                                }
                                else if (Properties.Settings.Default.PrintDateTimeLocation == 0) //TopLeft
                                {
                                    startX = startX + xOffset;
                                    startY = topEdge + yOffset;
                                }
                                else if (Properties.Settings.Default.PrintDateTimeLocation == 2) //TopRight
                                {
                                    startX = rightEdge - lineWidth - xOffset;
                                    startY = topEdge + yOffset;
                                }
                                // draw the text in position with a menacing black border around the text
                                if (Properties.Settings.Default.PrintDateTime)
                                {
                                    using (StringFormat format = new StringFormat())
                                    {
                                        using (GraphicsPath textPath = new GraphicsPath())
                                        {
                                            // The line becomes a path so a 6 pixel black outline
                                            // with round joins can be stroked first and the font
                                            // color filled over it, leaving a border around the
                                            // glyphs.
                                            textPath.AddString(dateTimeText, printFont.FontFamily, (int)printFont.Style, printFont.Size, new Point(startX, startY), format);
                                            using (Pen outline = new Pen(Color.Black, 6))
                                            {
                                                outline.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                                                g.DrawPath(outline, textPath);
                                                using (SolidBrush fillBrush = new SolidBrush(Properties.Settings.Default.PrintDateTimeFontColor))
                                                {
                                                    g.FillPath(fillBrush, textPath);
                                                }
                                            }
                                        }
                                    }
                                    // Moves the next line down by the shared line height.
                                    startY = startY + lineHeight;
                                }
                                if (Properties.Settings.Default.PrintDateTimeElapsedTime)
                                {
                                    using (StringFormat format = new StringFormat())
                                    {
                                        using (GraphicsPath textPath = new GraphicsPath())
                                        {
                                            textPath.AddString(elapsedText, printFont.FontFamily, (int)printFont.Style, printFont.Size, new Point(startX, startY), format);
                                            using (Pen outline = new Pen(Color.Black, 6))
                                            {
                                                outline.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                                                g.DrawPath(outline, textPath);
                                                using (SolidBrush fillBrush = new SolidBrush(Properties.Settings.Default.PrintDateTimeFontColor))
                                                {
                                                    g.FillPath(fillBrush, textPath);
                                                }
                                            }
                                        }
                                    }
                                    // The elapsed line uses the same outline and fill, then moves
                                    // one line lower.
                                    startY = startY + lineHeight;
                                }
                                if (Properties.Settings.Default.PrintFrameNumber)
                                {
                                    using (StringFormat format = new StringFormat())
                                    {
                                        using (GraphicsPath textPath = new GraphicsPath())
                                        {
                                            textPath.AddString(frameNumberText, printFont.FontFamily, (int)printFont.Style, printFont.Size, new Point(startX, startY), format);
                                            using (Pen outline = new Pen(Color.Black, 6))
                                            {
                                                outline.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                                                g.DrawPath(outline, textPath);
                                                using (SolidBrush fillBrush = new SolidBrush(Properties.Settings.Default.PrintDateTimeFontColor))
                                                {
                                                    g.FillPath(fillBrush, textPath);
                                                }
                                            }
                                        }
                                    }
                                    startY = startY + lineHeight;
                                }
                            }
                        }
                    }
                    /***** END Print Date Times *****/
                }

                // ActiveScreenshotImage is set only after the JPEG save succeeds, so it always
                // names a written file.
                captureBitmap.Save(framePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                ActiveScreenshotImage = framePath;

                /***** BEGIN Release memory *****/
                GC.Collect(); //Release memory at the end of the OnScreenshot Event Handler
                // Forces a full collection and waits for finalizers on every frame, so unreachable
                // bitmaps and GDI+ objects from this call are finalized before the next capture.
                GC.WaitForPendingFinalizers();
                /***** END Release memory *****/
            }
            catch
            {
            }
            finally
            {
                // This runs even when the frame fails, so each capture consumes a flagged press.
                // Any exception above is swallowed and that frame is simply not saved.
                if (ControlMouseDownLeft)
                {
                    ControlMouseDownLeft = false;
                }
            }
        }

        /// <summary>
        /// Starts a recording session: marks timScreenshotTag as "Stop", hides this form from the
        /// taskbar and clears the click records so the new recording begins with none.
        /// </summary>
        private void ShowRecordWindow(object sender, EventArgs e)
        {
            timScreenshotTag = "Stop";
            this.ShowInTaskbar = false;
            RecordMouseClicks.Clear();

            // Shows frmRecord
            frmRecord frm = new frmRecord();
            // A new frmRecord is created on each call.
            frm.Show();
            frm.BringToFront();

            // Position frmRecord in the bottom right hand corner above the taskbar.
            Rectangle desktop = Screen.GetWorkingArea(this);
            // Aligns the form's right and bottom edges with the working area of the screen that
            // holds this form. A 1920 by 1040 working area and a 300 by 100 form give Left 1620
            // and Top 940.
            frm.Left = desktop.Right - frm.Width;
            frm.Top = desktop.Bottom - frm.Height;
        }
    }
}
