using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Changes the canvas size of a frame: the picture keeps its size and stays centred, the
    /// canvas grows (filled with the background colour) or shrinks (cutting the edges).
    /// </summary>
    public static class CanvasResizer
    {
        /// <summary>
        /// Screen resolution used to turn inches, centimetres and points into pixels.
        /// </summary>
        public const float Dpi = 96f;

        /// <summary>
        /// width and height are in the unit chosen by the flags: pixels, percentage of the
        /// picture's size, inches, centimetres or points (1/72 inch). With keepRatio the height
        /// follows the new width in the picture's own ratio. Returns a new bitmap; bmp is left
        /// as it is. Example: a 200x100 picture with width 150 % and keepRatio gives 300x150.
        /// </summary>
        public static Bitmap ChangeCanvas(Bitmap bmp, float width, float height, Color backgroundColor, bool keepRatio,
            bool pixels, bool percentage, bool inches, bool cm, bool points)
        {
            int newWidth = ToPixels(width, bmp.Width, percentage, inches, cm, points);
            int newHeight = ToPixels(height, bmp.Height, percentage, inches, cm, points);
            if (keepRatio)
            {
                newHeight = (int)Math.Round((double)newWidth * bmp.Height / bmp.Width);
            }

            Bitmap result = new Bitmap(Math.Max(1, newWidth), Math.Max(1, newHeight));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(backgroundColor);
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                g.DrawImage(bmp, new Rectangle((result.Width - bmp.Width) / 2, (result.Height - bmp.Height) / 2, bmp.Width, bmp.Height),
                    new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
            }
            return result;
        }

        private static int ToPixels(float value, int size, bool percentage, bool inches, bool cm, bool points)
        {
            double px = value;
            if (percentage) px = value * size / 100.0;
            else if (inches) px = value * Dpi;
            else if (cm) px = value * Dpi / 2.54;
            else if (points) px = value * Dpi / 72.0;
            return (int)Math.Round(px);
        }
    }
}
