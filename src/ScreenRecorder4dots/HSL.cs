using System;
using System.Drawing;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// A colour given by hue (degrees, taken modulo 360), saturation and luminance (both 0 to 1).
    /// RGB gives the same colour as a System.Drawing.Color. Example: hue 120, saturation 1 and
    /// luminance 0.5 give pure green.
    /// </summary>
    public class HSL
    {
        private float hue;
        private float saturation;
        private float luminance;

        public HSL(float hue, float saturation, float luminance)
        {
            this.hue = hue;
            this.saturation = Math.Max(0f, Math.Min(1f, saturation));
            this.luminance = Math.Max(0f, Math.Min(1f, luminance));
        }

        public Color RGB
        {
            get
            {
                double h = hue % 360.0;
                if (h < 0) h += 360.0;
                h /= 360.0;

                // Saturation 0 is a grey of the given luminance.
                if (saturation == 0)
                {
                    int v = (int)Math.Round(luminance * 255.0);
                    return Color.FromArgb(v, v, v);
                }

                double q = luminance < 0.5 ? luminance * (1.0 + saturation) : luminance + saturation - luminance * saturation;
                double p = 2.0 * luminance - q;

                int r = (int)Math.Round(HueToChannel(p, q, h + 1.0 / 3.0) * 255.0);
                int g = (int)Math.Round(HueToChannel(p, q, h) * 255.0);
                int b = (int)Math.Round(HueToChannel(p, q, h - 1.0 / 3.0) * 255.0);
                return Color.FromArgb(r, g, b);
            }
        }

        private static double HueToChannel(double p, double q, double t)
        {
            if (t < 0) t += 1.0;
            if (t > 1) t -= 1.0;
            if (t < 1.0 / 6.0) return p + (q - p) * 6.0 * t;
            if (t < 1.0 / 2.0) return q;
            if (t < 2.0 / 3.0) return p + (q - p) * (2.0 / 3.0 - t) * 6.0;
            return p;
        }
    }
}
