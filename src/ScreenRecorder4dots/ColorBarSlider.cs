using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// A bar image (DrawArea) with a marker that the mouse drags along it. The value runs from 0 at
    /// the left edge to the maximum given to the constructor at the right edge. ExactValue is the exact
    /// value at the marker and Value the same value rounded. ChangeValue fires whenever the value
    /// is set, by code or by the mouse.
    /// </summary>
    public class ColorBarSlider : Control
    {
        private int maximum;
        private float value = 0f;

        /// <summary>
        /// The bar drawn behind the marker, at its own size from the top left corner. The owner
        /// replaces it when the bar changes, and may leave it null.
        /// </summary>
        public Image DrawArea;

        public event EventHandler ChangeValue;

        public ColorBarSlider(int maximum, Size size, Image image)
        {
            this.maximum = maximum;
            this.Size = size;
            this.DrawArea = image;
            this.DoubleBuffered = true;
            this.Cursor = Cursors.Hand;
        }

        public float ExactValue
        {
            get { return value; }
        }

        public int Value
        {
            get { return (int)Math.Round(value); }
            set { SetValue(value); }
        }

        private void SetValue(float newValue)
        {
            value = Math.Max(0f, Math.Min(maximum, newValue));
            Invalidate();
            if (ChangeValue != null) ChangeValue(this, EventArgs.Empty);
        }

        /// <summary>
        /// Maps a mouse x to the value at that point of the bar; the mouse only fires ChangeValue
        /// when the value moves.
        /// </summary>
        private void SetValueFromX(int x)
        {
            int range = Math.Max(1, Width - 1);
            float newValue = (float)Math.Max(0, Math.Min(range, x)) * maximum / range;
            if (newValue != value) SetValue(newValue);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                Capture = true;
                SetValueFromX(e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left) SetValueFromX(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Capture = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(SystemColors.Control);
            if (DrawArea != null) g.DrawImage(DrawArea, 0, 0, DrawArea.Width, DrawArea.Height);

            // The marker: a black line with a white edge and a small triangle at each end, so it
            // shows on dark and light bars alike.
            int x = maximum == 0 ? 0 : (int)Math.Round(value * Math.Max(1, Width - 1) / maximum);
            using (Pen white = new Pen(Color.White, 3))
            {
                g.DrawLine(white, x, 0, x, Height);
            }
            g.DrawLine(Pens.Black, x, 0, x, Height);
            Point[] top = { new Point(x - 4, 0), new Point(x + 4, 0), new Point(x, 5) };
            Point[] bottom = { new Point(x - 4, Height - 1), new Point(x + 4, Height - 1), new Point(x, Height - 6) };
            g.FillPolygon(Brushes.Black, top);
            g.FillPolygon(Brushes.Black, bottom);
            base.OnPaint(e);
        }
    }
}
