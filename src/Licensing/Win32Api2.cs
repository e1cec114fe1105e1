using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Licensing
{
    /// <summary>
    /// The user32 calls that read the cursor, its icon and the screen's device context.
    /// </summary>
    public static class Win32Api2
    {
        /// <summary>
        /// Field order of the native icon record: icon flag, hotspot, then the mask and colour
        /// bitmaps.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct IconInfo
        {
            public bool IsIcon;
            public int HotspotX;
            public int HotspotY;
            public IntPtr MaskBitmap;
            public IntPtr ColorBitmap;
        }

        /// <summary>
        /// Field order of the native cursor record: size, flags, handle, then position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct NativeCursorInfo
        {
            public int StructSize;
            public int Flags;
            public IntPtr CursorHandle;
            public Point ScreenPosition;
        }

        [DllImport("user32.dll")]
        public static extern bool GetCursorInfo(out NativeCursorInfo pci);

        [DllImport("user32.dll")]
        public static extern IntPtr CopyIcon(IntPtr hIcon);

        [DllImport("user32.dll")]
        public static extern IntPtr DestroyIcon(IntPtr hIcon);

        [DllImport("user32.dll")]
        public static extern bool GetIconInfo(IntPtr hIcon, out IconInfo piconinfo);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool DrawIconEx(IntPtr hdc, int xLeft, int yTop, IntPtr hIcon, int cxWidth, int cyWidth, int istepIfAniCur, IntPtr hbrFlickerFreeDraw, int diFlags);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int nIndex);
    }
}
