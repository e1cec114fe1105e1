using System;
using System.Drawing;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Filters that change the bitmap they are given, in place, and return true when they did.
    /// The 3x3 ones run through a ConvolutionMatrix; the others move or compare pixels. The bool
    /// of the moving filters inverts them (the other way round); Pixelate's draws the blocks in
    /// inverted colours.
    /// </summary>
    public static class BitmapFilter
    {
        /// <summary>
        /// Each channel becomes sum(weight * neighbour) / Factor + Offset (or its size when
        /// magnitude is set), clamped to 0..255.
        /// </summary>
        private static bool Conv3x3(Bitmap b, ConvolutionMatrix m, bool magnitude)
        {
            int[] result = ExtBitmap5.Convolve(ExtBitmap5.GetPixels(b), b.Width, b.Height, 1.0 / m.Factor, m.Offset, magnitude, m.Matrix);
            ExtBitmap5.SetPixels(b, result);
            return true;
        }

        private static ConvolutionMatrix Matrix(double all, double centre, double factor, double offset)
        {
            ConvolutionMatrix m = new ConvolutionMatrix(3);
            m.SetAll(all);
            m.Matrix[1, 1] = centre;
            m.Factor = factor;
            m.Offset = offset;
            return m;
        }

        public static bool Smooth(Bitmap b, int nWeight)
        {
            return Conv3x3(b, Matrix(1, nWeight, nWeight + 8, 0), false);
        }

        public static bool MeanRemoval(Bitmap b, int nWeight)
        {
            return Conv3x3(b, Matrix(-1, nWeight, nWeight - 8, 0), false);
        }

        /// <summary>
        /// Bottom row minus top row on a mid-grey offset.
        /// </summary>
        public static bool EdgeDetectQuick(Bitmap b)
        {
            ConvolutionMatrix m = Matrix(0, 0, 1, 127);
            for (int i = 0; i < 3; i++)
            {
                m.Matrix[0, i] = -1;
                m.Matrix[2, i] = 1;
            }
            return Conv3x3(b, m, false);
        }

        /// <summary>
        /// Horizontal edges (a change from one row to the next) turn bright, all else black.
        /// </summary>
        public static bool EdgeDetectHorizontal(Bitmap b)
        {
            ConvolutionMatrix m = Matrix(0, 0, 1, 0);
            m.Matrix[0, 0] = m.Matrix[0, 2] = -1; m.Matrix[0, 1] = -2;
            m.Matrix[2, 0] = m.Matrix[2, 2] = 1; m.Matrix[2, 1] = 2;
            return Conv3x3(b, m, true);
        }

        /// <summary>
        /// Vertical edges (a change from one column to the next) turn bright, all else black.
        /// </summary>
        public static bool EdgeDetectVertical(Bitmap b)
        {
            ConvolutionMatrix m = Matrix(0, 0, 1, 0);
            m.Matrix[0, 0] = m.Matrix[2, 0] = -1; m.Matrix[1, 0] = -2;
            m.Matrix[0, 2] = m.Matrix[2, 2] = 1; m.Matrix[1, 2] = 2;
            return Conv3x3(b, m, true);
        }

        /// <summary>
        /// Each channel becomes its largest difference from the eight neighbours; below the
        /// threshold it becomes 0.
        /// </summary>
        public static bool EdgeDetectHomogenity(Bitmap b, int nThreshold)
        {
            return Neighbours(b, (centre, n) =>
            {
                int d = 0;
                for (int i = 0; i < 8; i++) d = Math.Max(d, Math.Abs(centre - n[i]));
                return d < nThreshold ? 0 : d;
            });
        }

        /// <summary>
        /// Each channel becomes the largest difference across it (top-bottom, left-right and the
        /// two diagonals); below the threshold it becomes 0.
        /// </summary>
        public static bool EdgeDetectDifference(Bitmap b, int nThreshold)
        {
            return Neighbours(b, (centre, n) =>
            {
                int d = Across(n);
                return d < nThreshold ? 0 : d;
            });
        }

        /// <summary>
        /// Where the difference across a pixel is above the threshold and brighter than the
        /// pixel, the pixel takes it.
        /// </summary>
        public static bool EdgeEnhance(Bitmap b, int nThreshold)
        {
            return Neighbours(b, (centre, n) =>
            {
                int d = Across(n);
                return d > nThreshold ? Math.Max(centre, d) : centre;
            });
        }

        // Neighbours in order: top left, top, top right, right, bottom right, bottom, bottom left, left.
        private static int Across(int[] n)
        {
            return Math.Max(Math.Max(Math.Abs(n[0] - n[4]), Math.Abs(n[1] - n[5])), Math.Max(Math.Abs(n[2] - n[6]), Math.Abs(n[3] - n[7])));
        }

        private static bool Neighbours(Bitmap b, Func<int, int[], int> channel)
        {
            int width = b.Width, height = b.Height;
            int[] pixels = ExtBitmap5.GetPixels(b);
            int[] result = new int[pixels.Length];
            int[] dx = { -1, 0, 1, 1, 1, 0, -1, -1 };
            int[] dy = { -1, -1, -1, 0, 1, 1, 1, 0 };
            int[] n = new int[8];
            int[] value = new int[3];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int p = pixels[y * width + x];
                    for (int c = 0; c < 3; c++)
                    {
                        int shift = 16 - 8 * c;
                        for (int i = 0; i < 8; i++)
                        {
                            int sx = Math.Min(width - 1, Math.Max(0, x + dx[i]));
                            int sy = Math.Min(height - 1, Math.Max(0, y + dy[i]));
                            n[i] = (pixels[sy * width + sx] >> shift) & 255;
                        }
                        value[c] = channel((p >> shift) & 255, n);
                    }
                    result[y * width + x] = ExtBitmap5.Argb((p >> 24) & 255, value[0], value[1], value[2]);
                }
            }
            ExtBitmap5.SetPixels(b, result);
            return true;
        }

        /// <summary>
        /// Each pixel takes the pixel up to half the degree away in a random direction.
        /// </summary>
        public static bool RandomJitter(Bitmap b, int nDegree)
        {
            Random random = new Random();
            int half = nDegree / 2;
            return Move(b, (x, y) => new PointF(x + random.Next(-half, half + 1), y + random.Next(-half, half + 1)), false);
        }

        /// <summary>
        /// Turns each pixel round the centre by fDegree radians per pixel of distance.
        /// </summary>
        public static bool Swirl(Bitmap b, double fDegree, bool bInvert)
        {
            double turn = bInvert ? -fDegree : fDegree;
            return Polar(b, (r, theta) => new double[] { r, theta + turn * r }, true);
        }

        /// <summary>
        /// Swells the disc inside the shorter half side (or, inverted, pinches it).
        /// </summary>
        public static bool Sphere(Bitmap b, bool bInvert)
        {
            double radius = Math.Min(b.Width, b.Height) / 2.0;
            return Polar(b, (r, theta) => new double[] { r >= radius ? r : bInvert ? Math.Sqrt(r * radius) : r * r / radius, theta }, true);
        }

        /// <summary>
        /// Draws each pixel from the square root of its distance times the factor (or, inverted,
        /// from its squared distance over the factor squared).
        /// </summary>
        public static bool TimeWarp(Bitmap b, int factor, bool bInvert)
        {
            return Polar(b, (r, theta) => new double[] { bInvert ? r * r / (factor * factor) : Math.Sqrt(r) * factor, theta }, true);
        }

        /// <summary>
        /// A swirl of fDegree radians per pixel, sampled without smoothing, so its rings alias
        /// into moire patterns.
        /// </summary>
        public static bool Moire(Bitmap b, double fDegree)
        {
            return Polar(b, (r, theta) => new double[] { r, theta + fDegree * r }, false);
        }

        /// <summary>
        /// Shifts pixels by waves of nWave pixels, 128 pixels long, across and down.
        /// </summary>
        public static bool Water(Bitmap b, int nWave, bool bInvert)
        {
            int wave = bInvert ? -nWave : nWave;
            return Move(b, (x, y) => new PointF((float)(x + wave * Math.Sin(2.0 * Math.PI * y / 128.0)), (float)(y + wave * Math.Cos(2.0 * Math.PI * x / 128.0))), true);
        }

        /// <summary>
        /// Fills each pixel x pixel block with the colour at its centre.
        /// </summary>
        public static bool Pixelate(Bitmap b, int pixel, bool bInvert)
        {
            int width = b.Width, height = b.Height;
            int[] pixels = ExtBitmap5.GetPixels(b);
            int[] result = new int[pixels.Length];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int cx = Math.Min(width - 1, x / pixel * pixel + pixel / 2);
                    int cy = Math.Min(height - 1, y / pixel * pixel + pixel / 2);
                    int p = pixels[cy * width + cx];
                    result[y * width + x] = bInvert ? p ^ 0x00FFFFFF : p;
                }
            }
            ExtBitmap5.SetPixels(b, result);
            return true;
        }

        private static bool Polar(Bitmap b, Func<double, double, double[]> source, bool smooth)
        {
            double cx = b.Width / 2.0, cy = b.Height / 2.0;
            return Move(b, (x, y) =>
            {
                double dx = x - cx, dy = y - cy;
                double[] rt = source(Math.Sqrt(dx * dx + dy * dy), Math.Atan2(dy, dx));
                return new PointF((float)(cx + rt[0] * Math.Cos(rt[1])), (float)(cy + rt[0] * Math.Sin(rt[1])));
            }, smooth);
        }

        /// <summary>
        /// Each pixel takes the colour at the point that source gives for it: blended from the
        /// four pixels round it when smooth, else the nearest one; outside the bitmap the border.
        /// </summary>
        private static bool Move(Bitmap b, Func<int, int, PointF> source, bool smooth)
        {
            int width = b.Width, height = b.Height;
            int[] pixels = ExtBitmap5.GetPixels(b);
            int[] result = new int[pixels.Length];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    PointF s = source(x, y);
                    double sx = Math.Min(width - 1, Math.Max(0, (double)s.X));
                    double sy = Math.Min(height - 1, Math.Max(0, (double)s.Y));
                    if (!smooth)
                    {
                        result[y * width + x] = pixels[(int)(sy + 0.5) * width + (int)(sx + 0.5)];
                        continue;
                    }
                    int x0 = (int)sx, y0 = (int)sy;
                    int x1 = Math.Min(width - 1, x0 + 1), y1 = Math.Min(height - 1, y0 + 1);
                    double fx = sx - x0, fy = sy - y0;
                    int p00 = pixels[y0 * width + x0], p10 = pixels[y0 * width + x1];
                    int p01 = pixels[y1 * width + x0], p11 = pixels[y1 * width + x1];
                    double[] v = new double[4];
                    for (int c = 0; c < 4; c++)
                    {
                        int shift = 24 - 8 * c;
                        double top = ((p00 >> shift) & 255) * (1 - fx) + ((p10 >> shift) & 255) * fx;
                        double bottom = ((p01 >> shift) & 255) * (1 - fx) + ((p11 >> shift) & 255) * fx;
                        v[c] = top * (1 - fy) + bottom * fy;
                    }
                    result[y * width + x] = ExtBitmap5.Argb(ExtBitmap5.Clamp(v[0]), v[1], v[2], v[3]);
                }
            }
            ExtBitmap5.SetPixels(b, result);
            return true;
        }
    }
}
