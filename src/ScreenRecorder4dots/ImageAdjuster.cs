using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ScreenRecorder4dots
{
    public static class ImageAdjuster
    {
        /// <summary>
        /// Returns an adjusted copy of image; the image itself is left as it is. brightness is added
        /// to every colour channel (in levels, -255 to 255), contrast stretches the channels around
        /// mid grey (in percent: 0 keeps them, 100 doubles their distance from grey, -100 makes
        /// them all grey), and gamma then bends the result (1 keeps it, above 1 lightens). Alpha is
        /// kept. Example: brightness 50 turns a channel of 100 into 150.
        /// </summary>
        public static Bitmap AdjustBrightness(Bitmap image, float brightness, float contrast, float gamma)
        {
            byte[] table = new byte[256];
            double factor = (100.0 + contrast) / 100.0;
            for (int i = 0; i < 256; i++)
            {
                double v = (i - 127.5) * factor + 127.5 + brightness;
                v = Math.Max(0.0, Math.Min(255.0, v));
                if (gamma > 0 && gamma != 1f)
                {
                    v = 255.0 * Math.Pow(v / 255.0, 1.0 / gamma);
                }
                table[i] = (byte)Math.Round(v);
            }

            Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }

            Rectangle rect = new Rectangle(0, 0, result.Width, result.Height);
            BitmapData data = result.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            int length = data.Stride * data.Height;
            byte[] pixels = new byte[length];
            Marshal.Copy(data.Scan0, pixels, 0, length);
            // Bytes are blue, green, red, alpha; only the first three go through the table.
            for (int y = 0; y < data.Height; y++)
            {
                int row = y * data.Stride;
                for (int x = 0; x < data.Width; x++)
                {
                    int p = row + x * 4;
                    pixels[p] = table[pixels[p]];
                    pixels[p + 1] = table[pixels[p + 1]];
                    pixels[p + 2] = table[pixels[p + 2]];
                }
            }
            Marshal.Copy(pixels, 0, data.Scan0, length);
            result.UnlockBits(data);

            return result;
        }
    }
}
