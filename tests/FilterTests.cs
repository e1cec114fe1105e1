using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ScreenRecorder4dots;
using SilverPlayer;
using Xunit;

namespace ScreenRecorder4dots.Tests
{
    /// <summary>
    /// Each filter is checked against results worked out by hand on small synthetic images, so a
    /// change in a kernel, border rule or clamp shows up as a wrong pixel.
    /// </summary>
    public class FilterFamilyTests
    {
        // 16x12: grey 60 left, 180 right from x = 8, a white dot at (3, 10).
        static Bitmap Step()
        {
            Bitmap b = new Bitmap(16, 12);
            using (Graphics g = Graphics.FromImage(b))
            {
                // Columns 0 to 7 are 60 and columns 8 to 15 are 180. The checks read row 3, well
                // away from the dot on row 10.
                g.Clear(Color.FromArgb(60, 60, 60));
                g.FillRectangle(new SolidBrush(Color.FromArgb(180, 180, 180)), 8, 0, 8, 12);
            }
            b.SetPixel(3, 10, Color.White);
            return b;
        }

        /// <summary>
        /// Wraps the BitmapFilter calls that change the bitmap they are given and report success,
        /// so the result is the source itself.
        /// </summary>
        static Func<Bitmap, Bitmap> InPlace(Func<Bitmap, bool> filter) { return b => { Assert.True(filter(b)); return b; }; }
        static Func<Bitmap, Bitmap> K(ConvolutionFilterBase f) { return b => ExtBitmap5.ConvolutionFilter(b, f); }
        static Func<Bitmap, Bitmap> Blur(ExtBitmap17.BlurType t) { return b => ExtBitmap17.ImageBlurFilter(b, t); }

        /// <summary>
        /// Keys are the names used in the test data. A duplicate key throws while the class is
        /// initialised and fails every test here.
        /// </summary>
        static readonly Dictionary<string, Func<Bitmap, Bitmap>> Filters = new Dictionary<string, Func<Bitmap, Bitmap>>
        {
            { "sobel", b => ExtBitmap14.Sobel3x3Filter(b, false) }, { "sobel+", b => ExtBitmap14.Sobel3x3Filter(b, true) },
            { "kirsch+", b => ExtBitmap14.KirschFilter(b, true) },
            { "lap3", b => ExtBitmap14.Laplacian3x3Filter(b, false) }, { "lap5+", b => ExtBitmap14.Laplacian5x5Filter(b, true) },
            { "log", ExtBitmap14.LaplacianOfGaussianFilter }, { "lap3g3", ExtBitmap14.Laplacian3x3OfGaussian3x3Filter },
            { "45", K(new EdgeDetection45DegreeFilter()) }, { "tlbr", K(new EdgeDetectionTopLeftBottomRightFilter()) },
            { "vertical", InPlace(BitmapFilter.EdgeDetectVertical) }, { "homogenity", InPlace(b => BitmapFilter.EdgeDetectHomogenity(b, 0)) },
            { "difference", InPlace(b => BitmapFilter.EdgeDetectDifference(b, 0)) }, { "enhance", InPlace(b => BitmapFilter.EdgeEnhance(b, 0)) },
            { "sharpen", K(new SharpenFilter()) }, { "sharpen5", K(new Sharpen5x5Filter()) },
            { "meanremoval", InPlace(b => BitmapFilter.MeanRemoval(b, 9)) },
            { "emboss", K(new EmbossFilter()) }, { "emboss45", K(new Emboss45DegreeFilter()) }, { "intenseEmboss", K(new IntenseEmbossFilter()) },
            { "median3", b => ExtBitmap3.MedianFilter(b, 3) }, { "median13", b => ExtBitmap3.MedianFilter(b, 13) },
            { "blur3", K(new Blur3x3Filter()) }, { "blur5", K(new Blur5x5Filter()) }, { "gauss3", K(new Gaussian3x3BlurFilter()) },
            { "gauss5", K(new Gaussian5x5BlurFilter()) }, { "smooth", InPlace(b => BitmapFilter.Smooth(b, 1)) },
            { "motion", K(new MotionBlurFilter()) }, { "rtl", K(new MotionBlurRightToLeftFilter()) },
            { "mean7", Blur(ExtBitmap17.BlurType.Mean7x7) }, { "mb5", Blur(ExtBitmap17.BlurType.MotionBlur5x5) },
            { "mb5at45", Blur(ExtBitmap17.BlurType.MotionBlur5x5At45Degrees) }, { "mb9at135", Blur(ExtBitmap17.BlurType.MotionBlur9x9At135Degrees) },
            { "negative", ColorSpace.Negative }, { "grayscale", ColorSpace.Grayscale }, { "sepia", ColorSpace.Sepia },
            { "hue", b => ColorSpace.Hue(b, 1f / 3) }, { "saturation", b => ColorSpace.Saturation(b, 0) },
        };

        static Bitmap Run(string kind, Bitmap s)
        {
            // A "c:" name is a CompassEdgeDetectionType member: "c:Sobel5x5x4" parses
            // "Sobel5x5x4". Enum.Parse is case-sensitive and throws on an unknown name.
            if (!kind.StartsWith("c:")) return Filters[kind](s);
            return ExtBitmap22.CompassEdgeDetectionFilter(s, (ExtBitmap22.CompassEdgeDetectionType)Enum.Parse(typeof(ExtBitmap22.CompassEdgeDetectionType), kind.Substring(2)));
        }

        // Known results on the step: flat areas far left and right, and column x at the edge.
        // Edge detectors blacken flat areas ("+": the image stays behind the edges), sharpening
        // pushes the sides apart, emboss greys flat areas, the median keeps the step, not the dot.
        [Theory]
        [InlineData("sobel", 0, 0, 7, 255)] [InlineData("sobel+", 60, 180, 7, 255)]
        [InlineData("kirsch+", 60, 180, 8, 255)] [InlineData("lap3", 0, 0, 8, 255)] [InlineData("lap3", 0, 0, 7, 0)]
        [InlineData("lap5+", 60, 180, 9, 255)] [InlineData("log", 0, 0, 9, 120)] [InlineData("lap3g3", 0, 0, 8, 90)]
        [InlineData("45", 0, 0, 9, 120)] [InlineData("tlbr", 0, 0, 7, 255)]
        [InlineData("vertical", 0, 0, 8, 255)] [InlineData("homogenity", 0, 0, 7, 120)] [InlineData("difference", 0, 0, 8, 120)]
        [InlineData("enhance", 60, 180, 7, 120)] [InlineData("sharpen", 60, 180, 7, 0)] [InlineData("sharpen", 60, 180, 8, 255)]
        [InlineData("sharpen5", 60, 180, 7, 45)] [InlineData("meanremoval", 60, 180, 7, 0)]
        [InlineData("emboss", 127, 127, 7, 7)] [InlineData("emboss45", 127, 127, 8, 255)] [InlineData("intenseEmboss", 127, 127, 6, 255)]
        [InlineData("median3", 60, 180, 7, 60)] [InlineData("median13", 60, 180, 8, 180)] [InlineData("c:Sobel5x5x4", 0, 0, 6, 255)]
        [InlineData("c:Kirsch3x3x8", 0, 0, 7, 255)] [InlineData("c:Isotropic3x3x4", 0, 0, 8, 255)]
        [InlineData("c:Prewitt5x5x4", 0, 0, 9, 255)]
        public void FiltersGiveTheirKnownResultOnAStep(string kind, int left, int right, int x, int value)
        {
            using (Bitmap res = Run(kind, Step()))
            {
                Assert.Equal(new Size(16, 12), res.Size);
                Assert.Equal(Color.FromArgb(left, left, left), res.GetPixel(1, 3));
                Assert.Equal(Color.FromArgb(right, right, right), res.GetPixel(14, 3));
                Assert.Equal(Color.FromArgb(value, value, value), res.GetPixel(x, 3));
                // A lone white pixel among 60s is outvoted by its neighbours, so the median puts
                // 60 back.
                if (kind.StartsWith("median")) Assert.Equal(60, res.GetPixel(3, 10).R);
            }
        }

        [Fact]
        public void ConvolutionMatrixSetAllFillsEveryCellOfItsSize()
        {
            ConvolutionMatrix m = new ConvolutionMatrix(5);
            m.SetAll(2);
            // Cast flattens the rectangular array, so all 25 cells are checked, not just one row.
            Assert.All(m.Matrix.Cast<double>(), v => Assert.Equal(2, v));
        }

        // A white dot at (4, 4) spreads along the kernel: (onX, onY) lights up, (offX, offY) stays black.
        [Theory]
        [InlineData("blur3", 5, 4, 5, 5)] [InlineData("blur5", 6, 4, 6, 6)] [InlineData("gauss3", 5, 5, 6, 6)]
        [InlineData("gauss5", 6, 6, 7, 7)] [InlineData("smooth", 5, 5, 6, 6)]
        [InlineData("mean7", 7, 7, 8, 8)] [InlineData("motion", 2, 6, 5, 4)]
        [InlineData("rtl", 6, 2, 6, 6)] [InlineData("mb5", 6, 2, 5, 4)] [InlineData("mb5at45", 6, 2, 6, 6)]
        [InlineData("mb9at135", 8, 8, 8, 0)]
        public void BlursSpreadADotAlongTheirKernel(string kind, int onX, int onY, int offX, int offY)
        {
            Bitmap dot = new Bitmap(9, 9);
            using (Graphics g = Graphics.FromImage(dot)) g.Clear(Color.Black);
            dot.SetPixel(4, 4, Color.White);
            Bitmap res = Run(kind, dot);
            // The dot's value is shared out over the kernel, so the centre keeps only part of it:
            // neither the full 255 nor 0.
            Assert.InRange(res.GetPixel(4, 4).R, 1, 254);
            Assert.True(res.GetPixel(onX, onY).R > 0);
            Assert.Equal(0, res.GetPixel(offX, offY).R);
        }

        /// <summary>
        /// The expected values work out as follows. Negative is 255 minus each channel (55, 155,
        /// 205). Grayscale agrees with 0.299·200 + 0.587·100 + 0.114·50 = 124.2. Sepia's red agrees
        /// with 0.393·200 + 0.769·100 + 0.189·50 = 164.95. A third of a turn of hue takes red to
        /// green. Zero saturation leaves red at lightness 0.5, which is 128.
        /// </summary>
        [Theory]
        [InlineData("negative", 200, 100, 50, 55, 155, 205)] [InlineData("grayscale", 200, 100, 50, 124, 124, 124)]
        [InlineData("sepia", 200, 100, 50, 165, 147, 114)] [InlineData("hue", 255, 0, 0, 0, 255, 0)]
        [InlineData("saturation", 255, 0, 0, 128, 128, 128)]
        public void ColorSpaceChangesEachPixelIntoANewBitmap(string kind, int r, int g, int b, int er, int eg, int eb)
        {
            Bitmap src = new Bitmap(3, 2);
            using (Graphics gr = Graphics.FromImage(src)) gr.Clear(Color.FromArgb(r, g, b));
            Bitmap res = Run(kind, src);
            Assert.Equal(Color.FromArgb(er, eg, eb), res.GetPixel(2, 1));
            // The source pixel must be unchanged, because these filters return a new bitmap.
            Assert.Equal(Color.FromArgb(r, g, b), src.GetPixel(2, 1));
        }

        static Bitmap Gradient()
        {
            Bitmap b = new Bitmap(40, 30);
            // Red steps by 6 along x (up to 234) and green by 8 down y (up to 232). Every one of
            // the 1200 pixels has its own colour, so any moved pixel shows, and both channels stay
            // within 255.
            for (int i = 0; i < 1200; i++) b.SetPixel(i % 40, i / 40, Color.FromArgb(i % 40 * 6, i / 40 * 8, 100));
            return b;
        }

        [Theory]
        [InlineData(false)] [InlineData(true)]
        public void PixelateMakesEqualBlocks(bool invert)
        {
            Bitmap grad = Gradient(), res = (Bitmap)grad.Clone();
            Assert.True(BitmapFilter.Pixelate(res, 15, invert));
            // A block takes the colour at its centre, (7, 7) for 15-pixel blocks. XOR with
            // 0xFFFFFF flips the three colour channels and keeps alpha.
            int c = grad.GetPixel(7, 7).ToArgb() ^ (invert ? 0xFFFFFF : 0);
            // 225 = 15 × 15, which covers the whole top-left block.
            for (int i = 0; i < 225; i++) Assert.Equal(c, res.GetPixel(i % 15, i / 15).ToArgb());
            // (15, 14) lies in the next block to the right, whose centre colour differs.
            Assert.NotEqual(c, res.GetPixel(15, 14).ToArgb());
        }

        // Moving filters keep the size and move pixels (the turning ones round a fixed centre);
        // the inverted ones move them otherwise.
        [Theory]
        [InlineData("swirl")] [InlineData("sphere")] [InlineData("timewarp")] [InlineData("water")] [InlineData("moire")] [InlineData("jitter")]
        public void GeometricFiltersKeepTheSizeAndMovePixels(string kind)
        {
            Bitmap grad = Gradient();
            Func<bool, Bitmap> run = invert =>
            {
                // Each run starts from its own copy, so the plain and inverted results are
                // independent.
                Bitmap b = (Bitmap)grad.Clone();
                Assert.True(kind == "swirl" ? BitmapFilter.Swirl(b, 0.04d, invert) : kind == "sphere" ? BitmapFilter.Sphere(b, invert)
                    : kind == "timewarp" ? BitmapFilter.TimeWarp(b, 15, invert) : kind == "water" ? BitmapFilter.Water(b, 15, invert)
                    : kind == "moire" ? BitmapFilter.Moire(b, 3) : BitmapFilter.RandomJitter(b, 5));
                return b;
            };
            Bitmap plain = run(false), inverted = run(true);
            // Counts the pixels, out of 1200, where the plain result differs from the other
            // bitmap.
            Func<Bitmap, int> differ = other => Enumerable.Range(0, 1200).Count(i => plain.GetPixel(i % 40, i / 40) != other.GetPixel(i % 40, i / 40));
            Assert.Equal(grad.Size, plain.Size);
            // More than a quarter of the pixels must have moved.
            Assert.True(differ(grad) > 300, kind);
            // Moire takes no invert flag and jitter is random, so only the other filters are
            // compared with their inverted run.
            if (kind != "moire" && kind != "jitter") Assert.True(differ(inverted) > 100, kind);
            // (20, 15) is the centre of the 40x30 image, and these filters leave it in place.
            if (kind == "swirl" || kind == "sphere" || kind == "moire") Assert.Equal(grad.GetPixel(20, 15), plain.GetPixel(20, 15));
        }
    }

    /// <summary>
    /// The Forms collection keeps these tests from running in parallel with other classes that
    /// create forms and share frmMain's statics.
    /// </summary>
    [Collection("Forms")]
    public class FilterMenuTests : IDisposable
    {
        readonly frmMain main;
        readonly List<string> frames = new List<string>();

        // Three 48x32 frames: blue-ish left, yellow-ish right from x = 20, a white dot at (10, 20).
        public FilterMenuTests()
        {
            main = new frmMain();
            string folder = Directory.CreateDirectory(Path.Combine(frmMain.ApplicationPath, frmMain.ImagesFolderName)).FullName;
            // A unique prefix lets Dispose delete just these files from the shared folders.
            string prefix = Path.Combine(folder, "filter_" + Guid.NewGuid().ToString("N") + "_");
            for (int i = 0; i < 3; i++)
                using (Bitmap b = new Bitmap(48, 32))
                {
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        g.Clear(Color.FromArgb(40, 80, 200));
                        g.FillRectangle(new SolidBrush(Color.FromArgb(200, 180, 60)), 20, 0, 28, 32);
                    }
                    b.SetPixel(10, 20, Color.White);
                    // Saving as JPEG shifts colours a little, so the checks below use tolerances
                    // rather than exact values.
                    b.Save(prefix + i + ".jpg", ImageFormat.Jpeg);
                    frames.Add(prefix + i + ".jpg");
                }
            main.SliderScreenshotImages.AddRange(frames);
            // Frames 1 and 2 are selected. Frame 0 lies outside the selection and must come
            // through untouched.
            main.picSelector.StartFrame = 1;
            main.picSelector.EndFrame = 2;
            main.SelectedFrame = 1;
            main.UpdateSelectedFrame();
        }

        public void Dispose()
        {
            main.Dispose();
            // The prefix is swept from the undo folders as well. Files without it are left alone.
            foreach (string dir in new[] { frmMain.ImagesFolderName, frmMain.undoImageFolderName, frmMain.undoImageFolderName + "2" })
            {
                string d = Path.Combine(frmMain.ApplicationPath, dir);
                if (Directory.Exists(d))
                    foreach (string f in Directory.GetFiles(d, "filter_*")) File.Delete(f);
            }
        }

        static Bitmap Load(string file) { return (Bitmap)Licensing.ImageLoader.ImageFromFile(file); }

        /// <summary>
        /// Returns the largest single-channel difference over all 48x32 pixels between a and the
        /// file.
        /// </summary>
        static int MaxDifference(Bitmap a, string file)
        {
            using (Bitmap b = Load(file))
                return Enumerable.Range(0, 48 * 32).Max(i =>
                {
                    Color p = a.GetPixel(i % 48, i / 48), q = b.GetPixel(i % 48, i / 48);
                    return Math.Max(Math.Abs(p.R - q.R), Math.Max(Math.Abs(p.G - q.G), Math.Abs(p.B - q.B)));
                });
        }

        // Solarize opens its dialog; a timer sets its threshold to 100 and presses OK, which
        // inverts the channels above it: (40, 80, 200) becomes (40, 80, 55).
        [Fact]
        public void EveryFilterItemChangesTheSelectedFramesAndUndoRestoresThem()
        {
            byte[][] before = frames.Select(File.ReadAllBytes).ToArray();
            Bitmap original = Load(frames[1]);
            ToolStripMenuItem[] items = main.filtersToolStripMenuItem.DropDownItems.OfType<ToolStripMenuItem>()
                .SelectMany(family => family.DropDownItems.OfType<ToolStripMenuItem>()).ToArray();
            // There are 91 filter items two levels deep. Adding or removing one means changing
            // this count.
            Assert.Equal(91, items.Select(item => item.Name).Distinct().Count());
            foreach (ToolStripMenuItem item in items)
            {
                bool solarize = item.Name == "mnuViewImageActionsSolarize";
                // Solarize's dialog is modal, so PerformClick does not return until it closes. The
                // timer ticks inside the dialog's message loop and answers it. The timer stays off
                // for every other item.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50, Enabled = solarize };
                timer.Tick += (s, e) =>
                {
                    frmSolarize f = Application.OpenForms.OfType<frmSolarize>().FirstOrDefault();
                    // The first ticks may come before the dialog has opened.
                    if (f == null) return;
                    // Stopped before clicking, so no further tick runs while the dialog closes.
                    timer.Stop();
                    f.Controls.OfType<TrackBar>().First().Value = 100;
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                };
                item.PerformClick();
                // Waits up to 500 rounds of 2 ms for the background worker. A slower filter leaves
                // the checks below reading unfinished frames.
                for (int i = 0; i < 500 && main.bwProgress.IsBusy; i++, Thread.Sleep(2)) Application.DoEvents();
                timer.Dispose();
                // The editor must be enabled again once the filter has run.
                Assert.True(main.Enabled);
                for (int i = 1; i < 3; i++)
                {
                    // 24 is above the noise from saving as JPEG, so an item that leaves the frames
                    // alone fails here.
                    Assert.True(MaxDifference(original, frames[i]) > 24, item.Name);
                    using (Bitmap b = Load(frames[i]))
                    {
                        Color c = b.GetPixel(4, 4);
                        // (4, 4) is in the blue-ish area. Its blue of 200 is over the threshold
                        // and becomes 255 − 200 = 55.
                        Assert.True(!solarize || Math.Abs(c.R - 40) + Math.Abs(c.G - 80) + Math.Abs(c.B - 55) < 20, c.ToString());
                    }
                }
                Assert.Equal(before[0], File.ReadAllBytes(frames[0]));
                // Undo must restore all three frames byte for byte. That way every item starts
                // from the same originals that MaxDifference compares with.
                main.undoToolStripMenuItem.PerformClick();
                for (int i = 0; i < 3; i++) Assert.Equal(before[i], File.ReadAllBytes(frames[i]));
            }
        }
    }
}
