using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Swaps the system's arrow cursor for an image while the window target is dragged, and
    /// brings the user's cursors back afterwards.
    /// </summary>
    public static class CursorManager
    {
        private const uint OCR_NORMAL = 32512;
        private const uint SPI_SETCURSORS = 0x0057;

        [DllImport("user32.dll")]
        private static extern bool SetSystemCursor(IntPtr hcur, uint id);

        [DllImport("user32.dll")]
        private static extern bool SystemParametersInfo(uint uiAction, uint uiParam, IntPtr pvParam, uint fWinIni);

        /// <summary>
        /// The system takes over the cursor made from the image and destroys it when replaced.
        /// </summary>
        public static void ChangeSystemCursor(Bitmap cursorImage)
        {
            IntPtr cursor = cursorImage.GetHicon();
            SetSystemCursor(cursor, OCR_NORMAL);
        }

        /// <summary>
        /// Reloads the system cursors, which undoes ChangeSystemCursor.
        /// </summary>
        public static void ClearCursor()
        {
            SystemParametersInfo(SPI_SETCURSORS, 0, IntPtr.Zero, 0);
        }
    }
}
