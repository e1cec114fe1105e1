using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Colour operations on whole frames: channel swaps, grayscale and red-eye removal. Each one
    /// changes the bitmap it is given and returns it.
    /// </summary>
    public static class ColorManager
    {
        /// <summary>
        /// Swaps the colour channels. The kinds follow the order of the swap colours menu:
        /// 0 RGB to RBG, 1 RGB to GRB, 2 RGB to BGR, 3 RGB to GBR, 4 RGB to BRG.
        /// Example: kind 3 turns (200, 100, 50) into (100, 50, 200).
        /// </summary>
        public static Bitmap SwapColors(Bitmap bmp, int kind)
        {
            ProcessPixels(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), delegate (ref byte r, ref byte g, ref byte b)
            {
                byte r0 = r, g0 = g, b0 = b;
                switch (kind)
                {
                    case 0: g = b0; b = g0; break;
                    case 1: r = g0; g = r0; break;
                    case 2: r = b0; b = r0; break;
                    case 3: r = g0; g = b0; b = r0; break;
                    case 4: r = b0; g = r0; b = g0; break;
                }
            });
            return bmp;
        }

        /// <summary>
        /// Turns the bitmap gray. The kinds follow the order of the grayscale menu:
        /// 0 average of the three channels, 1 luminosity (0.299 R + 0.587 G + 0.114 B),
        /// 2 lightness ((max + min) / 2). Example: (200, 100, 50) gives 116, 124 and 125.
        /// </summary>
        public static Bitmap ColorGrayscale(Bitmap bmp, int kind)
        {
            ProcessPixels(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), delegate (ref byte r, ref byte g, ref byte b)
            {
                int gray;
                switch (kind)
                {
                    case 1: gray = (int)(0.299 * r + 0.587 * g + 0.114 * b); break;
                    case 2: gray = (Math.Max(r, Math.Max(g, b)) + Math.Min(r, Math.Min(g, b))) / 2; break;
                    default: gray = (r + g + b) / 3; break;
                }
                r = g = b = (byte)gray;
            });
            return bmp;
        }

        /// <summary>
        /// Removes red eyes inside the rectangle between the two points, which are in picMain's
        /// coordinates (red-eye mode stores them unconverted). They are mapped to image pixels
        /// as the crop is. A pixel counts as red when its red channel is more than 1.5 times the
        /// mean of green and blue; its red then becomes that mean.
        /// </summary>
        public static Bitmap RedEyeRemoval(Bitmap bmp, PointF start, PointF end)
        {
            frmMain f = frmMain.Instance;
            int x1 = (int)((start.X - f.ImageOffsetX) * bmp.Width / f.DisplayWidth);
            int x2 = (int)((end.X - f.ImageOffsetX) * bmp.Width / f.DisplayWidth);
            int y1 = (int)((start.Y - f.ImageOffsetY) * bmp.Height / f.DisplayHeight);
            int y2 = (int)((end.Y - f.ImageOffsetY) * bmp.Height / f.DisplayHeight);

            Rectangle rect = Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
            rect.Intersect(new Rectangle(0, 0, bmp.Width, bmp.Height));
            if (rect.Width == 0 || rect.Height == 0)
            {
                return bmp;
            }

            ProcessPixels(bmp, rect, delegate (ref byte r, ref byte g, ref byte b)
            {
                int mean = (g + b) / 2;
                if (r > 1.5 * mean)
                {
                    r = (byte)mean;
                }
            });
            return bmp;
        }

        private delegate void PixelAction(ref byte r, ref byte g, ref byte b);

        /// <summary>
        /// Runs the action on every pixel of rect, reading and writing the bitmap as 32 bpp ARGB.
        /// </summary>
        private static void ProcessPixels(Bitmap bmp, Rectangle rect, PixelAction action)
        {
            BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                byte[] pixels = new byte[data.Stride * rect.Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                for (int y = 0; y < rect.Height; y++)
                {
                    int row = y * data.Stride;
                    for (int x = 0; x < rect.Width; x++)
                    {
                        int i = row + x * 4;
                        // Memory order of 32 bpp ARGB is B, G, R, A.
                        action(ref pixels[i + 2], ref pixels[i + 1], ref pixels[i]);
                    }
                }
                Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            }
            finally
            {
                bmp.UnlockBits(data);
            }
        }
    }
}
