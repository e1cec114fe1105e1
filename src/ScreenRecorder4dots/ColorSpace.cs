using System;
using System.Drawing;
using ScreenRecorder4dots;

namespace SilverPlayer
{
    /// <summary>
    /// Colour changes by pixel. Each returns a new bitmap of the source's size and leaves the
    /// source as it is (callers dispose it).
    /// </summary>
    public static class ColorSpace
    {
        public static Bitmap Sepia(Bitmap source)
        {
            return Map(source, (r, g, b) => new double[] {
                0.393 * r + 0.769 * g + 0.189 * b,
                0.349 * r + 0.686 * g + 0.168 * b,
                0.272 * r + 0.534 * g + 0.131 * b });
        }

        public static Bitmap Negative(Bitmap source)
        {
            return Map(source, (r, g, b) => new double[] { 255 - r, 255 - g, 255 - b });
        }

        public static Bitmap Grayscale(Bitmap source)
        {
            return Map(source, (r, g, b) =>
            {
                double y = 0.299 * r + 0.587 * g + 0.114 * b;
                return new double[] { y, y, y };
            });
        }

        /// <summary>
        /// Turns every hue by the given part of a full turn: 1/3 turns red into green.
        /// </summary>
        public static Bitmap Hue(Bitmap source, float hue)
        {
            return MapHsl(source, hsl => new double[] { hsl[0] + hue - Math.Floor(hsl[0] + hue), hsl[1], hsl[2] });
        }

        /// <summary>
        /// Multiplies every saturation by the factor: 0 gives grey, 1 leaves the image as it is.
        /// </summary>
        public static Bitmap Saturation(Bitmap source, float saturation)
        {
            return MapHsl(source, hsl => new double[] { hsl[0], Math.Min(1, hsl[1] * saturation), hsl[2] });
        }

        /// <summary>
        /// Multiplies every luminance by the factor: 0 gives black, 1 leaves the image as it is.
        /// </summary>
        public static Bitmap Luminance(Bitmap source, float luminance)
        {
            return MapHsl(source, hsl => new double[] { hsl[0], hsl[1], Math.Min(1, hsl[2] * luminance) });
        }

        private static Bitmap Map(Bitmap source, Func<int, int, int, double[]> map)
        {
            int[] pixels = ExtBitmap5.GetPixels(source);
            for (int i = 0; i < pixels.Length; i++)
            {
                int p = pixels[i];
                double[] c = map((p >> 16) & 255, (p >> 8) & 255, p & 255);
                pixels[i] = ExtBitmap5.Argb((p >> 24) & 255, c[0], c[1], c[2]);
            }
            return ExtBitmap5.ToBitmap(pixels, source.Width, source.Height);
        }

        /// <summary>
        /// Hands map hue, saturation and luminance, each 0..1, and turns its answer back to RGB.
        /// </summary>
        private static Bitmap MapHsl(Bitmap source, Func<double[], double[]> map)
        {
            return Map(source, (r, g, b) =>
            {
                double rf = r / 255.0, gf = g / 255.0, bf = b / 255.0;
                double max = Math.Max(rf, Math.Max(gf, bf)), min = Math.Min(rf, Math.Min(gf, bf));
                double h = 0, s = 0, l = (max + min) / 2, d = max - min;
                if (d > 0)
                {
                    s = l > 0.5 ? d / (2 - max - min) : d / (max + min);
                    if (max == rf) h = (gf - bf) / d + (gf < bf ? 6 : 0);
                    else if (max == gf) h = (bf - rf) / d + 2;
                    else h = (rf - gf) / d + 4;
                    h /= 6;
                }
                double[] hsl = map(new double[] { h, s, l });
                h = hsl[0]; s = hsl[1]; l = hsl[2];
                if (s <= 0)
                {
                    return new double[] { l * 255, l * 255, l * 255 };
                }
                double q = l < 0.5 ? l * (1 + s) : l + s - l * s;
                double p = 2 * l - q;
                return new double[] { Channel(p, q, h + 1.0 / 3) * 255, Channel(p, q, h) * 255, Channel(p, q, h - 1.0 / 3) * 255 };
            });
        }

        private static double Channel(double p, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1.0 / 6) return p + (q - p) * 6 * t;
            if (t < 0.5) return q;
            if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
            return p;
        }
    }
}
