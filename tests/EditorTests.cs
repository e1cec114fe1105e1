using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Licensing;
using ScreenRecorder4dots;
using ScreenRecorder4dots.Properties;
using Xunit;

namespace ScreenRecorder4dots.Tests
{
    /// <summary>
    /// The editor window behind the licence check, on frames written as the frame fix leaves
    /// them: one file per frame in the Images folder under ApplicationPath, 100 ms apart.
    /// </summary>
    [Collection("Forms")]
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can restore it. The constructor points the static path at a folder of
        /// this test's own.
        /// </summary>
        readonly string oldApplicationPath = frmMain.ApplicationPath;
        readonly string root = Path.Combine(Path.GetTempPath(), "editor_" + Guid.NewGuid().ToString("N"));
        readonly frmMain form;

        public EditorTests()
        {
            // Set before the form is built and loaded, so both already see the temporary folder.
            frmMain.ApplicationPath = root;
            form = new frmMain();
            Call("OnFormLoad"); // the Load handler
        }

        public void Dispose()
        {
            // ClosingRemovesTheTemporaryFolders disposes the form itself through OnExitClick, so a
            // second Dispose is skipped.
            if (!form.IsDisposed) form.Dispose();
            frmMain.ApplicationPath = oldApplicationPath;
            // A failed delete is ignored so cleanup cannot replace the test's own result.
            try { Directory.Delete(root, true); } catch { }
        }

        /// <summary>
        /// Handlers are found by name, public or not, and must take (sender, EventArgs). Unwrapping
        /// TargetInvocationException lets the test see the handler's own exception.
        /// </summary>
        void Call(string handler, object sender = null, EventArgs e = null)
        {
            MethodInfo m = typeof(frmMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { m.Invoke(form, new object[] { sender, e ?? EventArgs.Empty }); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Frame i is shown at i * 100 ms and sits in the active, slider and undo lists alike. For
        /// 10 frames that gives a total of 1000 ms and 10 frames.
        /// </summary>
        List<string> WriteFrames(int count, Func<int, Bitmap> draw)
        {
            string dir = Directory.CreateDirectory(Path.Combine(root, frmMain.ImagesFolderName)).FullName;
            List<string> files = new List<string>();
            for (int i = 0; i < count; i++)
            {
                // Zero-padding to four digits keeps the names in frame order, e.g. frame0003.jpg.
                string file = Path.Combine(dir, "frame" + i.ToString("D4") + ".jpg");
                using (Bitmap b = draw(i)) b.Save(file, ImageFormat.Jpeg);
                files.Add(file);
                form.ActiveScreenshotImages.Add(file); form.ActiveScreenshotTime.Add(i * 100);
                form.SliderScreenshotImages.Add(file); form.SliderScreenshotTime.Add(i * 100);
                form.UndoSliderScreenshotImages.Add(file); form.UndoSliderScreenshotTime.Add(i * 100);
            }
            form.LastRecordingTime = form.LastCutRecordingTime = form.picSelector.TotalTime = count * 100;
            form.LastRecordingFrameCount = form.LastCutRecordingFrameCount = form.picSelector.TotalFrames = count;
            form.UpdateSelectedFrame();
            form.EnableImageEditingMenu();
            return files;
        }

        /// <summary>
        /// Times come from the slider list, not from start * 100, so after a cut they follow the
        /// gap. Index 2 then reads 500 ms.
        /// </summary>
        void Select(int start, int end)
        {
            form.picSelector.StartFrame = start; form.picSelector.EndFrame = end;
            form.picSelector.StartTime = form.SliderScreenshotTime[start]; form.picSelector.EndTime = form.SliderScreenshotTime[end];
        }

        static Bitmap Filled(int w, int h, Color c)
        {
            Bitmap b = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
            return b;
        }

        /// <summary>
        /// Loose bounds, because JPEG shifts pure red and blue.
        /// </summary>
        static bool IsRed(Color c) { return c.R > 150 && c.B < 100; }

        [Fact]
        public void CutThenUndoAndRedoChangeTheListsAndTimes()
        {
            List<string> files = WriteFrames(10, i => Filled(20, 10, Color.Gray));
            // Frames 2 to 4 inclusive: 3 frames, leaving 7 of 10.
            Select(2, 4);

            Call("OnCutClick");
            Assert.Equal(files.Take(2).Concat(files.Skip(5)), form.SliderScreenshotImages);
            Assert.Equal(new[] { 0, 100, 500, 600, 700, 800, 900 }, form.SliderScreenshotTime);
            Assert.Equal(7, form.LastCutRecordingFrameCount);
            Assert.Equal(1000 - 300, form.LastCutRecordingTime); // 3 frames of 100 ms
            Assert.Equal(form.MsToTimeString(700), form.lblTotalTime.Text);
            // The selection start now shows 500 ms, the time of the frame that moved into index 2.
            Assert.Equal(form.MsToTimeString(500), form.lblStartSelection.Text);
            Assert.Equal(2, form.SelectedFrame);
            Assert.Equal(new[] { 2 }, form.CutStartFrame);
            Assert.True(form.undoToolStripMenuItem.Enabled);
            Assert.False(form.redoToolStripMenuItem.Enabled);

            Call("OnUndoClick");
            Assert.Equal(files, form.SliderScreenshotImages);
            Assert.Equal(Enumerable.Range(0, 10).Select(i => i * 100), form.SliderScreenshotTime);
            Assert.Equal(10, form.LastCutRecordingFrameCount);
            Assert.Equal(1000, form.LastCutRecordingTime);
            Assert.Equal(form.MsToTimeString(1000), form.lblTotalTime.Text);
            Assert.Empty(form.CutStartFrame);
            Assert.True(form.redoToolStripMenuItem.Enabled);

            Call("OnRedoClick");
            Assert.Equal(files.Take(2).Concat(files.Skip(5)), form.SliderScreenshotImages);
            Assert.Equal(700, form.LastCutRecordingTime);
            Assert.Equal(new[] { 2 }, form.CutStartFrame);

            // A second cut across the first one's gap (100, 500, 600 ms) takes 3 frames off too.
            Select(1, 3);
            Call("OnCutClick");
            Assert.Equal(400, form.LastCutRecordingTime);
            Call("OnUndoClick");
            Assert.Equal(700, form.LastCutRecordingTime);
            // Every file is still on disk: a cut changes the lists only.
            Assert.All(files, f => Assert.True(File.Exists(f)));

            // A cut of every frame left would leave nothing to show: it is refused.
            Select(0, 6);
            Call("OnCutClick");
            Assert.Equal(files.Take(2).Concat(files.Skip(5)), form.SliderScreenshotImages);
            Assert.Equal(700, form.LastCutRecordingTime);
        }

        // Crop mode: a click without a drag (the pointer moves onto the same point) crops nothing.
        [Fact]
        public void CropClickWithoutADragLeavesTheFrame()
        {
            List<string> files = WriteFrames(2, i => Filled(40, 20, Color.Gray));
            byte[] before = File.ReadAllBytes(files[0]);
            form.IsCropMode = true;
            // The same point for down, move and up, so the selection has zero size.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 60, 40, 0);
            Call("HandleSelectionMouseDown", form.picMain, click);
            Call("OnPictureMouseMove", form.picMain, click);
            Call("HandleSelectionMouseUp", form.picMain, click);
            Assert.Equal(before, File.ReadAllBytes(files[0]));
        }

        // 40x20 frames, blue with a red 10x10 square at the top left; where the square goes.
        [Theory]
        [InlineData("OnFlipHorizontalClick", 40, 20, 35, 5)]
        [InlineData("OnFlipVerticalClick", 40, 20, 5, 15)]
        [InlineData("OnRotate90Click", 20, 40, 15, 5)]
        [InlineData("OnRotate180Click", 40, 20, 35, 15)]
        [InlineData("OnRotate270Click", 20, 40, 5, 35)]
        public void FlipOrRotateChangesTheSelectedFramesAndUndoRestoresThem(string handler, int w, int h, int redX, int redY)
        {
            List<string> files = WriteFrames(4, i =>
            {
                // Every frame is the same. The red square covers pixels 0 to 9 on both axes.
                Bitmap b = Filled(40, 20, Color.Blue);
                using (Graphics g = Graphics.FromImage(b)) g.FillRectangle(Brushes.Red, 0, 0, 10, 10);
                return b;
            });
            byte[][] before = files.Select(File.ReadAllBytes).ToArray();
            Select(1, 2);
            // A selected frame, so CurrentImage shows a turned frame.
            form.SelectedFrame = 1;

            // The work runs on bwProgress. Pumping messages until it is done lets its completion
            // run on this thread before the files are read.
            Call(handler);
            while (form.bwProgress.IsBusy) Application.DoEvents();

            for (int i = 1; i <= 2; i++)
                using (Bitmap b = (Bitmap)ImageLoader.ImageFromFile(files[i]))
                {
                    Assert.Equal(new Size(w, h), b.Size);
                    // For example, a 90° turn makes the 40x20 frame 20x40, and the square moves
                    // from the top left to the top right, around (15, 5).
                    Assert.True(IsRed(b.GetPixel(redX, redY)));
                    Assert.False(IsRed(b.GetPixel(5, 5)));
                }
            // Frames outside the selection must stay byte for byte the same.
            Assert.Equal(before[0], File.ReadAllBytes(files[0]));
            Assert.Equal(before[3], File.ReadAllBytes(files[3]));
            Assert.Equal(new Size(w, h), form.CurrentImage.Size); // the editor shows the turned frame

            Call("OnUndoClick");
            for (int i = 0; i < 4; i++) Assert.Equal(before[i], File.ReadAllBytes(files[i]));
            Assert.Equal(new Size(40, 20), form.CurrentImage.Size);

            Call("OnRedoClick");
            using (Bitmap b = (Bitmap)ImageLoader.ImageFromFile(files[1])) Assert.True(IsRed(b.GetPixel(redX, redY)));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AppliedTextChangesThePixelsUnderTheSelectionOnly(bool vertical)
        {
            // Shared settings are changed here and put back in the finally block.
            Color oldColor = Settings.Default.TextFontColor;
            int oldSize = Settings.Default.TextFontSize;
            try
            {
                Settings.Default.TextFontColor = Color.White;
                Settings.Default.TextFontSize = 24;
                Settings.Default.TextVertical = vertical;
                // Kept at 24 to match TextFontSize.
                form.FontSizeBox.Text = "24";
                List<string> files = WriteFrames(3, i => Filled(300, 200, Color.Black));
                Select(0, 1);

                Call("BeginRegionSelection");
                Assert.True(form.IsSelectionActive);
                form.SelectionStart = new PointF(40, 30);
                form.HiddenFocusBox.Text = "HELLO";
                // AddNewText also sets SelectionEnd to fit the typed text. Only that side effect
                // is checked, and the preview is disposed.
                using (Bitmap preview = form.AddNewText(form.CurrentImage))
                {
                    Assert.True(form.SelectionEnd.X > 60 && form.SelectionEnd.Y > 45);
                    // Measured from the start point (40, 30), vertical text is taller than it is
                    // wide, and horizontal text wider than tall.
                    Assert.Equal(vertical, form.SelectionEnd.Y - 30 > form.SelectionEnd.X - 40);
                }
                RectangleF text = RectangleF.FromLTRB(40, 30, form.SelectionEnd.X, form.SelectionEnd.Y);

                Call("ApplyTextToAllFrames");
                Assert.False(form.IsSelectionActive);

                for (int i = 0; i < 3; i++)
                    using (Bitmap b = (Bitmap)ImageLoader.ImageFromFile(files[i]))
                    {
                        int inside = 0, outside = 0;
                        for (int y = 0; y < b.Height; y++)
                            for (int x = 0; x < b.Width; x++)
                                if (b.GetPixel(x, y).GetBrightness() > 0.5f)
                                {
                                    // The 3-pixel margin allows for antialiased edges and JPEG
                                    // ringing on the black frame.
                                    if (RectangleF.Inflate(text, 3, 3).Contains(x, y)) inside++; else outside++;
                                }
                        Assert.Equal(0, outside);
                        // Frames 0 and 1 were selected and get the text. Frame 2 must stay black.
                        if (i < 2) Assert.True(inside > 30, "frame " + i + ": " + inside);
                        else Assert.Equal(0, inside);
                    }
            }
            finally
            {
                Settings.Default.TextFontColor = oldColor;
                Settings.Default.TextFontSize = oldSize;
                Settings.Default.TextVertical = false;
            }
        }

        [Fact]
        public void ClosingRemovesTheTemporaryFolders()
        {
            WriteFrames(3, i => Filled(20, 10, Color.Gray));
            Select(0, 1);
            // Together with the capture file below, this makes at least three of
            // ImageLoader.Folders exist before closing.
            VideoActions.AddToUndoImages();
            Directory.CreateDirectory(ImageLoader.CaptureFolder);
            File.WriteAllText(Path.Combine(ImageLoader.CaptureFolder, "LAST_SCREENSHOT_00000000.jpg"), "x");
            Assert.True(ImageLoader.Folders.Count(Directory.Exists) >= 3);

            // The form is shown and pumped first, so the exit closes a form that is really open.
            form.Show();
            Application.DoEvents();
            Call("OnExitClick");

            Assert.True(form.IsDisposed);
            Assert.DoesNotContain(ImageLoader.Folders, Directory.Exists);
        }

        // Real drags on the timeline (xdotool): between frames 3 and 13, forwards and backwards,
        // then the start marker on to frame 8.
        [Theory]
        [InlineData(3, 13)]
        [InlineData(13, 3)]
        public void DragOnTheTimelineShowsTheSelectionInTheLabels(int from, int to)
        {
            WriteFrames(20, i => Filled(20, 10, Color.Gray));
            form.Show();
            NativeTests.Pump(300);
            SliderPictureBox s = form.picSelector;
            // The timeline is split into 20 equal slots, and the centre of slot f is at (2f + 1) /
            // 40 of the width. Frame 3, for example, is at 7/40.
            Func<int, string> at = f => { Point p = s.PointToScreen(new Point((2 * f + 1) * s.Width / 40, s.Height / 2)); return p.X + " " + p.Y; };
            Action<int, int> drag = (a, b) =>
            {
                NativeTests.Xdo("mousemove " + at(a) + " mousedown 1");
                // One move per frame with pumping in between, so the control sees a real drag and
                // not a jump.
                for (int f = a; f != b; f += Math.Sign(b - a)) { NativeTests.Pump(30); NativeTests.Xdo("mousemove " + at(f)); }
                NativeTests.Xdo("mousemove " + at(b) + " mouseup 1");
                NativeTests.Pump(300);
            };
            Action<int, int> shows = (a, b) =>
            {
                Assert.Equal(s.MsToTimeString(a * 100), form.lblStartSelection.Text);
                Assert.Equal(s.MsToTimeString(b * 100), form.lblEndSelection.Text);
                // Both ends count: frames 3 to 13 are 11 frames, 1100 ms.
                Assert.Equal(s.MsToTimeString((b - a + 1) * 100), form.lblSelectionTime.Text);
            };

            drag(from, to);
            shows(3, 13);
            // The drag starts on the start marker at frame 3 and moves it to 8. The end stays at
            // 13.
            drag(3, 8);
            shows(8, 13);
        }

        // Frame i is 20 + i pixels wide, so the width tells which frame the editor shows.
        [Theory]
        [InlineData("left edge", 0)]
        [InlineData("middle", 5)]
        [InlineData("last pixel", 9)]
        [InlineData("right edge", 9)]  // x == Width
        public void TimelineMapsPixelsToFramesUpToTheEdges(string where, int frame)
        {
            WriteFrames(10, i => Filled(20 + i, 10, Color.Gray));
            int width = form.picSelector.Width;
            // px == width is one past the last pixel. It must still map to frame 9 and not beyond.
            int px = where == "left edge" ? 0 : where == "middle" ? width / 2 : where == "last pixel" ? width - 1 : width;

            Call("OnSliderMouseClick", form.picSelector, new MouseEventArgs(MouseButtons.Left, 1, px, 5, 0));
            Assert.Equal(frame, form.SelectedFrame);
            Assert.Equal(20 + frame, form.CurrentImage.Width);

            // OnMouseDown is protected, so it is called through reflection. It must give the same
            // frame as the click and a start time of frame * 100.
            typeof(SliderPictureBox).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form.picSelector, new object[] { new MouseEventArgs(MouseButtons.Left, 1, px, 5, 0) });
            Assert.Equal(frame, form.picSelector.StartFrame);
            Assert.Equal(frame * 100, form.picSelector.StartTime);
        }
    }
}
