using System.Drawing;
using System.Windows.Forms;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// A separator: an etched horizontal line drawn across the middle of the control.
    /// </summary>
    public class NiceLine : Control
    {
        public NiceLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = (Height - 2) / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, Width - 1, y);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, Width - 1, y + 1);
        }
    }
}
