using System;
using System.Runtime.InteropServices;

namespace Licensing
{
    /// <summary>
    /// The gdi32 calls that copy the screen into a bitmap through a memory device context.
    /// </summary>
    public static class GdiApi
    {
        /// <summary>
        /// BitBlt copies a rectangle from hdcSrc into hdcDest; dwRop chooses how source and
        /// destination pixels combine.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteDC(IntPtr hdc);

        /// <summary>
        /// A bitmap still selected into a device context cannot be deleted, so select it out first.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
    }
}
