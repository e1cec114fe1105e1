using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Draws a watermark picture onto a frame.
    /// </summary>
    public static class WatermarkRenderer
    {
        /// <summary>
        /// position: 0 top left, 1 top centre, 2 top right, 3 middle left, 4 centre, 5 middle
        /// right, 6 bottom left, 7 bottom centre, 8 bottom right, 9 at (x, y). size is the
        /// watermark's size in percent of its own, opacity in percent (0 invisible, 100 opaque).
        /// Draws on bmp and returns it. Example: a 20x10 watermark at size 50 in the bottom right
        /// of a 100x80 frame covers (90, 75) to (100, 80).
        /// </summary>
        public static Bitmap ShowImage(Bitmap bmp, int position, int size, int opacity, int x, int y, Image watermark)
        {
            int w = Math.Max(1, watermark.Width * size / 100);
            int h = Math.Max(1, watermark.Height * size / 100);

            int left = x;
            int top = y;
            if (position < 9)
            {
                int column = position % 3;
                int row = position / 3;
                left = column * (bmp.Width - w) / 2;
                top = row * (bmp.Height - h) / 2;
            }

            ColorMatrix matrix = new ColorMatrix();
            matrix.Matrix33 = opacity / 100f;
            using (ImageAttributes attributes = new ImageAttributes())
            using (Graphics g = Graphics.FromImage(bmp))
            {
                attributes.SetColorMatrix(matrix);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(watermark, new Rectangle(left, top, w, h), 0, 0, watermark.Width, watermark.Height, GraphicsUnit.Pixel, attributes);
            }
            return bmp;
        }
    }
}
