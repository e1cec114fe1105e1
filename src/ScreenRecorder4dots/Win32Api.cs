using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// The window calls of user32 that pick a window under the pointer and read where it lies.
    /// </summary>
    public static class Win32Api
    {
        [DllImport("user32.dll")]
        public static extern IntPtr WindowFromPoint(Point point);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out Point lpPoint);

        /// <summary>
        /// The pointer in screen coordinates, or (0, 0) when it cannot be read.
        /// </summary>
        public static Point GetCursorPosition()
        {
            Point point;
            if (!GetCursorPos(out point))
            {
                return Point.Empty;
            }
            return point;
        }

        /// <summary>
        /// Draws an inverted frame on the screen; drawing the same frame again erases it.
        /// </summary>
        public static void DrawReversibleFrame(Rectangle rectangle)
        {
            ControlPaint.DrawReversibleFrame(rectangle, Color.Black, FrameStyle.Thick);
        }
    }

    /// <summary>
    /// A window rectangle in screen coordinates; Right and Bottom lie just outside it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public int Width
        {
            get { return Right - Left; }
        }

        public int Height
        {
            get { return Bottom - Top; }
        }

        public Rectangle ToRectangle()
        {
            return new Rectangle(Left, Top, Width, Height);
        }
    }
}
