using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Draws up to three borders over the edges of a frame, from the outside in: A, then B
    /// inside it, then C. The frame keeps its size.
    /// </summary>
    public static class BorderRenderer
    {
        /// <summary>
        /// A border that is switched off, or whose width is 0, takes no room. With gradient every
        /// border is painted with a left-to-right gradient from colorGrA to colorGrB instead of
        /// its own colour. With ellipse the inner edge of each border is an ellipse, so the
        /// picture shows through an oval and the corners are covered by the outer border.
        /// Draws on bmp and returns it.
        /// </summary>
        public static Bitmap ShowBorders(Bitmap bmp, bool style1, bool style2, bool style3,
            Color colorA, Color colorB, Color colorC, int widthA, int widthB, int widthC,
            bool gradient, Color colorGrA, Color colorGrB, bool ellipse)
        {
            Rectangle full = new Rectangle(0, 0, bmp.Width, bmp.Height);
            bool[] styles = { style1, style2, style3 };
            Color[] colors = { colorA, colorB, colorC };
            int[] widths = { widthA, widthB, widthC };

            using (Graphics g = Graphics.FromImage(bmp))
            {
                int offset = 0;
                bool first = true;
                for (int i = 0; i < 3; i++)
                {
                    if (!styles[i] || widths[i] <= 0) continue;

                    Rectangle outer = first ? full : Inset(full, offset);
                    Rectangle inner = Inset(full, offset + widths[i]);
                    offset += widths[i];
                    first = false;

                    using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
                    using (Brush brush = gradient
                        ? (Brush)new LinearGradientBrush(new Rectangle(-1, 0, bmp.Width + 2, bmp.Height), colorGrA, colorGrB, LinearGradientMode.Horizontal)
                        : new SolidBrush(colors[i]))
                    {
                        if (ellipse && outer != full)
                            path.AddEllipse(outer);
                        else
                            path.AddRectangle(outer);
                        if (inner.Width > 0 && inner.Height > 0)
                        {
                            if (ellipse)
                                path.AddEllipse(inner);
                            else
                                path.AddRectangle(inner);
                        }
                        g.FillPath(brush, path);
                    }
                }
            }
            return bmp;
        }

        private static Rectangle Inset(Rectangle r, int by)
        {
            r.Inflate(-by, -by);
            return r;
        }
    }
}
