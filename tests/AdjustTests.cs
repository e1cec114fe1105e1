using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ScreenRecorder4dots;
using Xunit;

namespace ScreenRecorder4dots.Tests
{
    public class AdjustColorTests
    {
        /// <summary>
        /// At saturation 0.5 and luminance 0.25 the chroma is (1 - |2 * 0.25 - 1|) * 0.5 = 0.25.
        /// Red is then 0.375 * 255 = 95.6 -&gt; 96 and the other channels 0.125 * 255 = 31.9 -&gt;
        /// 32. Channels are rounded, as 127.5 -&gt; 128 for the grey.
        /// </summary>
        [Theory]
        [InlineData(0f, 1f, 0.5f, 255, 0, 0)]
        [InlineData(120f, 1f, 0.5f, 0, 255, 0)]
        [InlineData(240f, 1f, 0.5f, 0, 0, 255)]
        [InlineData(420f, 1f, 0.5f, 255, 255, 0)]   // hue wraps round: 420 is 60, yellow
        [InlineData(-120f, 1f, 0.5f, 0, 0, 255)]
        [InlineData(200f, 0f, 0.5f, 128, 128, 128)] // no saturation: grey of that luminance
        [InlineData(90f, 1f, 1f, 255, 255, 255)]
        [InlineData(90f, 1f, 0f, 0, 0, 0)]
        [InlineData(0f, 0.5f, 0.25f, 96, 32, 32)]
        public void HslToRgbAtKnownPoints(float h, float s, float l, int r, int g, int b)
        {
            Assert.Equal(Color.FromArgb(r, g, b), new HSL(h, s, l).RGB);
        }

        // channel value, brightness, contrast, gamma -> expected channel
        [Theory]
        [InlineData(100, 50, 0, 1f, 150)]
        [InlineData(100, -75, 0, 1f, 25)]      // the mouse highlight's darkening
        [InlineData(250, 75, 0, 1f, 255)]      // clamped at white
        [InlineData(30, -75, 0, 1f, 0)]        // clamped at black
        [InlineData(200, 0, 50, 1f, 236)]      // contrast moves away from mid grey
        [InlineData(50, 0, 50, 1f, 11)]
        [InlineData(200, 0, -100, 1f, 128)]    // -100 flattens to grey
        [InlineData(64, 0, 0, 2f, 128)]        // gamma 2 lightens
        [InlineData(90, 0, 0, 1f, 90)]
        public void BrightnessContrastGammaMoveAPixel(int value, int brightness, int contrast, float gamma, int expected)
        {
            // Contrast c scales the distance from 128 by 1 + c / 100: 200 at 50 gives 128 + 72 *
            // 1.5 = 236, and 50 gives 128 - 78 * 1.5 = 11. Gamma g maps v to 255 * (v /
            // 255)^(1/g), so 64 at 2 gives 128. The pixel at (1, 1) lies away from the edges.
            using (Bitmap src = new Bitmap(3, 2, PixelFormat.Format32bppArgb))
            {
                src.SetPixel(1, 1, Color.FromArgb(value, value, value));
                using (Bitmap res = ImageAdjuster.AdjustBrightness(src, brightness, contrast, gamma))
                {
                    Assert.Equal(Color.FromArgb(expected, expected, expected), res.GetPixel(1, 1));
                    Assert.Equal(src.Size, res.Size);
                }
                // The source bitmap stays unchanged; the result is a separate bitmap of the same
                // size.
                Assert.Equal(Color.FromArgb(value, value, value), src.GetPixel(1, 1));
            }
        }
    }

    /// <summary>
    /// These tests share frmMain statics with the other form tests, so they must not run in
    /// parallel with them.
    /// </summary>
    [Collection("Forms")]
    public class AdjustDialogTests : IDisposable
    {
        static readonly Color FrameColor = Color.FromArgb(60, 120, 180);
        readonly frmMain main;
        readonly List<string> frames = new List<string>();
        /// <summary>
        /// ApplicationPath is static; it is saved here and restored in Dispose.
        /// </summary>
        readonly string oldPath = frmMain.ApplicationPath;
        readonly string root = Path.Combine(Path.GetTempPath(), "adjust_" + Guid.NewGuid().ToString("N"));

        public AdjustDialogTests()
        {
            frmMain.ApplicationPath = root;
            main = new frmMain();
            string folder = Path.Combine(frmMain.ApplicationPath, frmMain.ImagesFolderName);
            Directory.CreateDirectory(folder);
            for (int i = 0; i < 4; i++)
            {
                string name = Path.Combine(folder, "img" + i + ".jpg");
                using (Bitmap b = new Bitmap(32, 24))
                {
                    using (Graphics g = Graphics.FromImage(b)) g.Clear(FrameColor);
                    b.Save(name, ImageFormat.Jpeg);
                }
                frames.Add(name);
                main.SliderScreenshotImages.Add(name);
            }
            // The selection is frames 1 and 2, so frames 0 and 3 must keep their bytes.
            main.picSelector.StartFrame = 1;
            main.picSelector.EndFrame = 2;
            main.SelectedFrame = 1;
            main.UpdateSelectedFrame();
        }

        public void Dispose()
        {
            main.Dispose();
            frmMain.ApplicationPath = oldPath;
            Directory.Delete(root, true);
        }

        static IWorkForm Open(string kind)
        {
            IWorkForm f = kind == "hsl" ? new frmHSL() : kind == "rgb" ? (IWorkForm)new frmRedGreenBlue() : new frmBrightnessContrast();
            f.Show();
            Application.DoEvents();
            f.Controls.OfType<CheckBox>().First().Checked = true;
            return f;
        }

        static ColorBarSlider Slider(Form f, int index)
        {
            return f.Controls.OfType<ColorBarSlider>().ElementAt(index);
        }

        static void Click(Form f, string name)
        {
            ((Button)f.Controls.Find(name, true)[0]).PerformClick();
            Application.DoEvents();
        }

        static Color PixelOf(string file)
        {
            // (16, 12) is the centre of the 32x24 frame.
            using (Bitmap b = (Bitmap)Licensing.ImageLoader.ImageFromFile(file)) return b.GetPixel(16, 12);
        }

        /// <summary>
        /// JPEG re-encoding shifts channels a little, hence the tolerance.
        /// </summary>
        static void Near(Color expected, Color actual, int tolerance = 6)
        {
            Assert.True(Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance
                && Math.Abs(expected.B - actual.B) <= tolerance, "expected " + expected + ", got " + actual);
        }

        // The dialog's sliders give a colour change: red +100; brightness +80; hue a third of a
        // turn on; the saturation and luminance sliders at 50 halve those two.
        [Theory]
        [InlineData("rgb", 0, 355, 160, 120, 180)]
        [InlineData("bc", 0, 335, 140, 200, 255)]
        [InlineData("hsl", 0, 120, 180, 60, 120)]
        [InlineData("hsl", 1, 50, 90, 120, 150)]
        [InlineData("hsl", 2, 50, 30, 60, 90)]
        public void SlidersPreviewOnTheFrameWithoutWritingIt(string kind, int slider, int value, int r, int g, int b)
        {
            // The preview must leave the file byte for byte as it was.
            byte[] before = File.ReadAllBytes(frames[1]);
            IWorkForm f = Open(kind);
            // Red at 355 gives 60 + 100 = 160. Brightness +80 takes blue 180 to 260, which is
            // clamped to 255.
            Slider(f, slider).Value = value;

            Near(Color.FromArgb(r, g, b), ((Bitmap)main.picMain.Image).GetPixel(16, 12));
            Assert.Equal(before, File.ReadAllBytes(frames[1]));
            f.Dispose();
        }

        // Contrast +100 doubles each channel's distance from mid grey.
        [Theory]
        [InlineData("rgb", 0, 355, 160, 120, 180)]
        [InlineData("bc", 1, 200, 0, 112, 232)]
        [InlineData("hsl", 0, 120, 180, 60, 120)]
        public void OkChangesEverySelectedFrameAndUndoRestoresThem(string kind, int slider, int value, int r, int g, int b)
        {
            byte[][] before = frames.Select(File.ReadAllBytes).ToArray();
            IWorkForm f = Open(kind);
            // For contrast the value 200 is +100: 120 -> 128 - 2 * 8 = 112, 180 -> 232, and 60 ->
            // -8, which is clamped to 0.
            Slider(f, slider).Value = value;
            Click(f, "btnOK");

            Assert.False(f.Visible);
            Near(Color.FromArgb(r, g, b), PixelOf(frames[1]));
            Near(Color.FromArgb(r, g, b), PixelOf(frames[2]));
            // Frames outside the selection are not rewritten.
            Assert.Equal(before[0], File.ReadAllBytes(frames[0]));
            Assert.Equal(before[3], File.ReadAllBytes(frames[3]));
            Near(Color.FromArgb(r, g, b), ((Bitmap)main.picMain.Image).GetPixel(16, 12));
            Assert.True(main.undoToolStripMenuItem.Enabled);

            // Undo must give back the exact bytes, not a re-encoded picture.
            VideoActions.Undo();

            for (int i = 0; i < 4; i++) Assert.Equal(before[i], File.ReadAllBytes(frames[i]));
            Near(FrameColor, ((Bitmap)main.picMain.Image).GetPixel(16, 12));
            f.Dispose();
        }

        [Theory]
        [InlineData("rgb")]
        [InlineData("bc")]
        [InlineData("hsl")]
        public void CancelChangesNoFrameAndShowsItAsOnDisk(string kind)
        {
            byte[][] before = frames.Select(File.ReadAllBytes).ToArray();
            IWorkForm f = Open(kind);
            Slider(f, 0).Value = 20;
            Click(f, "btnCancel");

            Assert.False(f.Visible);
            for (int i = 0; i < 4; i++) Assert.Equal(before[i], File.ReadAllBytes(frames[i]));
            // Tolerance 0: after Cancel the editor shows the frame exactly as decoded from disk.
            Near(PixelOf(frames[1]), ((Bitmap)main.picMain.Image).GetPixel(16, 12), 0);
            f.Dispose();
        }
    }
}
