using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ScreenRecorder4dots;
using Xunit;

namespace ScreenRecorder4dots.Tests
{
    /// <summary>
    /// Renderer tests on plain-colour bitmaps; each test checks a pixel inside a uniform area.
    /// </summary>
    public class AllFramesRendererTests
    {
        internal static Bitmap Filled(int w, int h, Color c)
        {
            Bitmap b = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
            return b;
        }

        static void Near(Color expected, Color actual, int tolerance = 3)
        {
            Assert.True(Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance
                && Math.Abs(expected.B - actual.B) <= tolerance, "expected " + expected + ", got " + actual);
        }

        // unit: 0 pixels, 1 percentage, 2 inches, 3 cm, 4 points (96 dpi)
        [Theory]
        [InlineData(40, 30, false, 0, 40, 30)]
        [InlineData(40, 999, true, 0, 40, 20)]
        [InlineData(200, 300, false, 1, 40, 30)]
        [InlineData(150, 1, true, 1, 30, 15)]
        [InlineData(1, 0.5f, false, 2, 96, 48)]
        [InlineData(2.54f, 1.27f, false, 3, 96, 48)]
        [InlineData(72, 36, false, 4, 96, 48)]
        [InlineData(10, 4, false, 0, 10, 4)]
        public void CanvasGrowsFillsAndConvertsUnits(float w, float h, bool keepRatio, int unit, int expW, int expH)
        {
            // The 20x10 source by unit: 200 % x 300 % gives 40x30, 1 x 0.5 in at 96 dpi gives
            // 96x48, 2.54 cm is one inch, and 72 pt is one inch. With keepRatio the width decides:
            // 40 gives 40x20, and 150 % gives 30x15.
            using (Bitmap src = Filled(20, 10, Color.Red))
            using (Bitmap res = CanvasResizer.ChangeCanvas(src, w, h, Color.Blue, keepRatio,
                unit == 0, unit == 1, unit == 2, unit == 3, unit == 4))
            {
                Assert.Equal(new Size(expW, expH), res.Size);
                // The picture is centred, so the canvas centre is red and, on a wider canvas, the
                // corner is new fill.
                Near(Color.Red, res.GetPixel(expW / 2, expH / 2));
                if (expW > 20) Near(Color.Blue, res.GetPixel(0, 0));
                else Near(Color.Red, res.GetPixel(0, 0)); // a smaller canvas cuts the picture
                // ChangeCanvas leaves the source untouched.
                Near(Color.Red, src.GetPixel(0, 0));
            }
        }

        // Borders from the outside in on a 60x40 white frame: A red 4, B green 3, C blue 2.
        [Theory]
        [InlineData(true, false, false, 1, 20, "Red")]
        [InlineData(true, false, false, 5, 20, "Lime")]
        [InlineData(true, false, false, 8, 20, "Blue")]
        [InlineData(true, false, false, 10, 20, "White")]
        [InlineData(true, false, false, 30, 38, "Red")]
        [InlineData(false, false, false, 5, 20, "Blue")]   // B off: C follows A
        [InlineData(false, false, false, 7, 20, "White")]
        [InlineData(true, false, false, 8, 8, "Blue")]      // rectangular corner of C
        [InlineData(true, false, true, 8, 8, "Red")]        // ellipse: the corner is outer border
        [InlineData(true, false, true, 30, 1, "Red")]
        [InlineData(true, false, true, 30, 20, "White")]
        [InlineData(true, true, false, 0, 20, "Yellow")]    // gradient from Yellow to Black
        [InlineData(true, true, false, 59, 20, "Black")]
        [InlineData(true, true, false, 30, 20, "White")]
        public void BorderWidthsGradientAndEllipse(bool style2, bool gradient, bool ellipse, int x, int y, string expected)
        {
            // A covers x 0-3, B 4-6 and C 7-8, so x = 5 is green and x = 10 is white. Without B, C
            // takes 4-5. In the ellipse case, corner pixels outside the ellipse take A's colour.
            using (Bitmap bmp = Filled(60, 40, Color.White))
            {
                Bitmap res = BorderRenderer.ShowBorders(bmp, true, style2, true, Color.Red, Color.Lime, Color.Blue,
                    4, style2 ? 3 : 0, 2, gradient, Color.Yellow, Color.Black, ellipse);
                Assert.Equal(new Size(60, 40), res.Size);
                // Gradient pixels get a wider tolerance.
                Near(Color.FromName(expected), res.GetPixel(x, y), gradient ? 12 : 3);
            }
        }

        // A 20x10 white watermark at size 50 % (10x5) on a 100x80 black frame.
        [Theory]
        [InlineData(0, 100, 0, 0)]
        [InlineData(1, 50, 45, 0)]
        [InlineData(2, 100, 90, 0)]
        [InlineData(3, 50, 0, 37)]
        [InlineData(4, 100, 45, 37)]
        [InlineData(5, 0, 90, 37)]
        [InlineData(6, 100, 0, 75)]
        [InlineData(7, 50, 45, 75)]
        [InlineData(8, 100, 90, 75)]
        [InlineData(9, 50, 30, 20)]
        public void WatermarkAtPositionWithOpacity(int position, int opacity, int left, int top)
        {
            // Positions run row by row. Left is 0, 45 = (100 - 10) / 2, or 90; top is 0, 37 = (80
            // - 5) / 2 truncated, or 75. Position 9 puts the mark at (30, 20).
            using (Bitmap frame = Filled(100, 80, Color.Black))
            using (Bitmap mark = Filled(20, 10, Color.White))
            {
                Bitmap res = WatermarkRenderer.ShowImage(frame, position, 50, opacity, 30, 20, mark);
                // White at opacity p over black gives 255 * p / 100: 127 at 50, and 0 at 0, where
                // the frame stays black.
                int v = 255 * opacity / 100;
                Near(Color.FromArgb(v, v, v), res.GetPixel(left + 5, top + 2), 4);
                // Pixels just below and just right of the mark must stay black. Near the frame's
                // edges, the pixel above or to the left is checked instead.
                Near(Color.Black, res.GetPixel(left + 5, top + 7 < 80 ? top + 7 : top - 3));
                Near(Color.Black, res.GetPixel(left + 12 < 100 ? left + 12 : left - 3, top + 2));
            }
        }

        // The known pixel (200, 100, 50); kinds in menu order.
        [Theory]
        [InlineData(false, 0, 200, 50, 100)]
        [InlineData(false, 1, 100, 200, 50)]
        [InlineData(false, 2, 50, 100, 200)]
        [InlineData(false, 3, 100, 50, 200)]
        [InlineData(false, 4, 50, 200, 100)]
        [InlineData(true, 0, 116, 116, 116)]
        [InlineData(true, 1, 124, 124, 124)]
        [InlineData(true, 2, 125, 125, 125)]
        public void SwapAndGrayscaleKinds(bool grayscale, int kind, int r, int g, int b)
        {
            // Swap kinds on (200, 100, 50): 0 gives R, B, G; 1 swaps R and G; 2 swaps R and B; 3
            // gives G, B, R; 4 gives B, R, G. Grayscale kind 0 is the mean, 350 / 3 -> 116. Kind 1
            // is 0.299 R + 0.587 G + 0.114 B = 124.2 -> 124. Kind 2 is (max + min) / 2 = 125.
            using (Bitmap bmp = Filled(3, 2, Color.FromArgb(200, 100, 50)))
            {
                Bitmap res = grayscale ? ColorManager.ColorGrayscale(bmp, kind) : ColorManager.SwapColors(bmp, kind);
                Assert.Equal(Color.FromArgb(r, g, b), res.GetPixel(2, 1));
            }
        }
    }
    /// <summary>
    /// The All frames menu on frame files as the frame fix leaves them (one file per frame in the
    /// Images folder under ApplicationPath); dialogs are answered by a timer while they are open.
    /// </summary>
    [Collection("Forms")]
    public class AllFramesMenuTests : IDisposable
    {
        /// <summary>
        /// ApplicationPath is static and is restored in Dispose.
        /// </summary>
        readonly string oldApplicationPath = frmMain.ApplicationPath;
        readonly string root = Path.Combine(Path.GetTempPath(), "allframes_" + Guid.NewGuid().ToString("N"));
        readonly frmMain form;
        static readonly Color[] colors = { Color.Red, Color.Lime, Color.Blue, Color.Yellow };

        public AllFramesMenuTests()
        {
            frmMain.ApplicationPath = root;
            form = new frmMain();
            // The form is never shown, so its load handler is run through reflection.
            typeof(frmMain).GetMethod("OnFormLoad", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        public void Dispose()
        {
            form.Dispose();
            frmMain.ApplicationPath = oldApplicationPath;
            try { Directory.Delete(root, true); } catch { }
        }

        static Color Pixel(string file, int x, int y, out Size size)
        {
            using (Bitmap b = new Bitmap(file)) { size = b.Size; return b.GetPixel(x, y); }
        }

        static void Near(Color expected, Color actual)
        {
            Assert.True(Math.Abs(expected.R - actual.R) <= 12 && Math.Abs(expected.G - actual.G) <= 12
                && Math.Abs(expected.B - actual.B) <= 12, "expected " + expected + ", got " + actual);
        }

        // Four 40x30 frames of their own colour; the selection is frames 0 to 2.
        [Theory]
        [InlineData("borderAllToolStripMenuItem")]
        [InlineData("canvasAllToolStripMenuItem")]
        [InlineData("swapColors1080x1920ToolStripMenuItem")]  // kind 4: RGB to BRG
        [InlineData("grayscale2160x3840ToolStripMenuItem")]   // kind 1: luminosity
        [InlineData("watermarkAllToolStripMenuItem")]         // frame 3 at 100 %, opacity 50
        public void MenuItemChangesEveryFrameOnItsOwnAndUndoRestoresThem(string item)
        {
            // The batches run bwProgress; its completion is posted to this thread's message queue
            // as in the program, not to the test framework's context, which would wait for it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string dir = Directory.CreateDirectory(Path.Combine(root, frmMain.ImagesFolderName)).FullName;
            string[] files = new string[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                files[i] = Path.Combine(dir, "frame" + i + ".jpg");
                using (Bitmap b = AllFramesRendererTests.Filled(40, 30, colors[i])) b.Save(files[i], ImageFormat.Jpeg);
                form.SliderScreenshotImages.Add(files[i]);
                form.SliderScreenshotTime.Add(i * 100);
            }
            form.UpdateSelectedFrame();
            form.EnableImageEditingMenu();
            // Frame 3 is outside the selection; its file also serves as the watermark picture.
            form.picSelector.StartFrame = 0;
            form.picSelector.EndFrame = 2;

            // Each dialog opens modally inside PerformClick. This timer ticks in the dialog's
            // message loop, fills the dialog in and presses OK.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
            answer.Tick += delegate
            {
                // OpenForms is copied first, as OK closes a form and would change the collection
                // while it was enumerated.
                Form[] open = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(open, 0);
                foreach (Form f in open)
                {
                    frmCanvas canvas = f as frmCanvas;
                    frmBorder border = f as frmBorder;
                    frmWatermark mark = f as frmWatermark;
                    if (canvas != null) { canvas.nudWidth.Value = 60; canvas.nudHeight.Value = 40; canvas.btnOK.PerformClick(); }
                    if (border != null) { border.nudWidthA.Value = 8; border.btnOK.PerformClick(); }
                    if (mark != null) { mark.LoadWatermark(files[3]); mark.btnOK.PerformClick(); }
                }
            };
            answer.Start();
            ((ToolStripMenuItem)typeof(frmMain).GetField(item, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form)).PerformClick();
            answer.Dispose();
            // Waits up to 100 x 20 ms = 2 s for the background work, pumping messages so its
            // completion runs on this thread.
            for (int n = 0; n < 100 && form.bwProgress.IsBusy; n++) { Application.DoEvents(); Thread.Sleep(20); }

            Size size;
            for (int i = 0; i < colors.Length; i++)
            {
                Color c = colors[i];
                Color centre = Pixel(files[i], 20, 15, out size);
                // Frame 3, outside the selection, keeps its colour and its 40x30 size.
                if (i == 3) { Near(c, centre); Assert.Equal(new Size(40, 30), size); continue; }
                // The item's first letter picks the check: border, canvas, swap, watermark, and
                // otherwise grayscale.
                switch (item[0])
                {
                    case 'b':
                        Near(c, centre);
                        // (2, 15) lies in the 8-pixel outer border.
                        Near(Color.Black, Pixel(files[i], 2, 15, out size));
                        break;
                    case 'c':
                        // The 40x30 picture is centred on the 60x40 canvas, so (30, 20) is its old
                        // centre.
                        Near(c, Pixel(files[i], 30, 20, out size));
                        Assert.Equal(new Size(60, 40), size);
                        Near(Color.White, Pixel(files[i], 2, 2, out size));
                        break;
                    case 's':
                        // Red (255, 0, 0) becomes (0, 255, 0).
                        Near(Color.FromArgb(c.B, c.R, c.G), centre);
                        break;
                    case 'w':
                        // Yellow at opacity 50 over the frame turns red into (255, 127, 0).
                        Near(Color.FromArgb((c.R + 255) / 2, (c.G + 255) / 2, c.B / 2), centre);
                        break;
                    default:
                        // Red gives 0.299 * 255 = 76.
                        int v = (int)(0.299 * c.R + 0.587 * c.G + 0.114 * c.B);
                        Near(Color.FromArgb(v, v, v), centre);
                        break;
                }
            }

            // The editor shows the selected frame's new file.
            using (Bitmap now = new Bitmap(files[0]))
                for (int x = 0; x < now.Width; x += 3)
                    for (int y = 0; y < now.Height; y += 3)
                        Assert.Equal(now.GetPixel(x, y), form.CurrentImage.GetPixel(x, y));

            // Undo must restore all three changed frames, size included; (1, 1) is where the
            // border and canvas changes show.
            form.undoToolStripMenuItem.PerformClick();
            for (int i = 0; i < colors.Length; i++)
            {
                Near(colors[i], Pixel(files[i], 1, 1, out size));
                Assert.Equal(new Size(40, 30), size);
            }
        }
    }
}
