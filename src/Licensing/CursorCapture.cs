/*
 * Captures the primary screen and the current mouse cursor through Win32 and GDI calls and returns
 * them as managed bitmaps. Most cursor methods follow the same chain: read the cursor state, give
 * up when the cursor is not showing, copy its icon, read the icon's bitmaps and hotspot, then
 * report the cursor's top-left corner through a ref parameter. A monochrome cursor is rendered
 * onto a bitmap of the screen pixels beneath it, and a colour cursor is converted through Icon.
 * CaptureScreenWithCursor combines CaptureDesktop with GetCursorIconBitmap, and HasCursorChanged
 * keeps the last cursor handle in static state between calls. Each returned Bitmap is new, and the
 * caller owns it.
 */
using Licensing;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Licensing {
    class CursorCapture {
        /// <summary>
        /// Holds the primary screen's width and height in pixels, as read by CaptureDesktop.
        /// </summary>
        public struct ScreenSize
        {
            public int Width;

            public int Height;
        }
    #region
        /// <summary>
        /// Follows the Win32 CURSORINFO layout in order: size, flags, cursor handle, screen
        /// position. StructSize must hold the struct's size before GetCursorInfo is called. Only
        /// BuildCursorMaskBitmap uses it, through this class's own GetCursorInfo import.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CursorInfo
		{
			public Int32 StructSize;
			public Int32 Flags;
			public IntPtr CursorHandle;
			public CursorCapture.CursorPoint ScreenPosition; }
		[StructLayout(LayoutKind.Sequential)]
        private struct CursorPoint
        {
            public int X;

            public int Y;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool DrawIconEx(IntPtr hdc, int xLeft, int yTop, IntPtr hIcon, int cxWidth, int cyWidth, int istepIfAniCur, IntPtr hbrFlickerFreeDraw, int diFlags);

		[DllImport("user32.dll")]
        private static extern bool GetCursorInfo(out CursorCapture.CursorInfo cursorInfo);

		/// <summary>
		/// CursorShowing is the CURSOR_SHOWING flag, and Flags is compared for equality with it, so
		/// any other value yields null. DiNormal is DI_NORMAL, which draws an icon using both its
		/// mask and its image.
		/// </summary>
		private const Int32 CursorShowing = 0x00000001;
		private const Int32 DiNormal = 0x0003;
        #endregion

        public CursorCapture() { }

        /// <summary>
        /// Only HasCursorChanged reads and updates this value, and it is shared across all calls.
        /// </summary>
        private static IntPtr lastCursorHandle = IntPtr.Zero;

        /// <summary>
        /// Copies the primary screen through a memory DC into a compatible bitmap, then wraps the
        /// result in a managed Bitmap. Returns null when the GDI bitmap cannot be created.
        /// </summary>
        private static Bitmap CaptureDesktop() {

            CursorCapture.ScreenSize screenSize = new CursorCapture.ScreenSize();
            
            IntPtr desktop = Win32Api2.GetWindowDC(Win32Api2.GetDesktopWindow());
            
            IntPtr memoryDC = GdiApi.CreateCompatibleDC(desktop);

            // These are SM_CXSCREEN and SM_CYSCREEN, so only the primary monitor from its origin
            // is captured. For example, a 1920x1080 primary screen beside a second monitor gives a
            // 1920x1080 image.
            screenSize.Width = Win32Api2.GetSystemMetrics(0);
            screenSize.Height = Win32Api2.GetSystemMetrics(1);
            
            IntPtr hBitmap = GdiApi.CreateCompatibleBitmap(desktop, screenSize.Width, screenSize.Height);
        
            // On failure, both DCs are still freed before null is returned.
            if (hBitmap != IntPtr.Zero) {
            IntPtr hOld = GdiApi.SelectObject(memoryDC, hBitmap);
			// 0x00CC0020 is SRCCOPY, a straight pixel copy from the desktop DC.
			GdiApi.BitBlt(memoryDC, 0, 0, screenSize.Width, screenSize.Height, desktop, 0, 0, 0x00CC0020);
			// The original object is put back into the memory DC before the DC is deleted, so
			// hBitmap is no longer selected when it is later turned into a Bitmap and freed.
			GdiApi.SelectObject(memoryDC, hOld);

                IntPtr screen_dc = GdiApi.DeleteDC(memoryDC);
                Win32Api2.ReleaseDC(Win32Api2.GetDesktopWindow(), desktop);
                
                // The managed Bitmap is created before DeleteObject frees hBitmap. Doing these in
                // the other order would read a freed handle.
                Bitmap bmp = Image.FromHbitmap(hBitmap);
                IntPtr handle = GdiApi.DeleteObject(hBitmap);
                GC.Collect();

                return bmp;
            } else {
                IntPtr deletedDC = GdiApi.DeleteDC(memoryDC);
                Win32Api2.ReleaseDC(Win32Api2.GetDesktopWindow(), desktop);
                return null;
            }
        }

        /// <summary>
        /// Reports true when the cursor handle differs from the one seen on the previous call, and
        /// stores the new handle.
        /// </summary>
        public static bool HasCursorChanged() {
            // When the main form's ScrCount is 1, this returns true without reading the cursor and
            // without updating lastCursorHandle.
            if (ScreenRecorder4dots.frmMain.Instance.ScrCount == 1) {
                return true;
            }

			Win32Api2.NativeCursorInfo cursorInfo = new Win32Api2.NativeCursorInfo();

            cursorInfo.StructSize = Marshal.SizeOf(cursorInfo);

            
            // A failed cursor read counts as a change.
            if (!Win32Api2.GetCursorInfo(out cursorInfo)) {
                return true;
            }

            // Compares the handles through their string forms. For example, a stored handle of
            // 65539 followed by a current handle of 65541 stores 65541 and returns true, and a
            // second call with 65541 returns false.
            if (cursorInfo.CursorHandle.ToString() != lastCursorHandle.ToString()) {
                lastCursorHandle = cursorInfo.CursorHandle;
                return true;
            }

            return false;
        }

        // Create a bitmap of the icon and return it. The bitmap
        // has the same width and height as the icon.
        public static Bitmap GetCursorBitmapAt(ref Point position, double scale) {
            
            // Any exception in the chain below is swallowed, and null is returned.
            try {
                Win32Api2.NativeCursorInfo cursorInfo = new Win32Api2.NativeCursorInfo();
                cursorInfo.StructSize = Marshal.SizeOf(cursorInfo);

                if (!Win32Api2.GetCursorInfo(out cursorInfo)) {
                    return null;
                }

                if (cursorInfo.Flags != CursorShowing) {
                    return null;
                }

                IntPtr iconHandle = Win32Api2.CopyIcon(cursorInfo.CursorHandle);

                if (iconHandle == IntPtr.Zero) {
                    return null;
                }

            	Win32Api2.IconInfo iconInfo;
                
                if (!Win32Api2.GetIconInfo(iconHandle, out iconInfo)) {
                    IntPtr deleted = GdiApi.DeleteObject(iconHandle);
                    return null;
                }

            	// The hotspot is subtracted to get the image's top-left corner. For example, a
            	// cursor at (500,300) with hotspot (10,10) gives (490,290). The ref position is
            	// changed even if later steps fail.
            	position.X = cursorInfo.ScreenPosition.X - iconInfo.HotspotX;
	            position.Y = cursorInfo.ScreenPosition.Y - iconInfo.HotspotY;

				using (Bitmap maskBitmap = System.Drawing.Image.FromHbitmap(iconInfo.MaskBitmap)) {

					// A monochrome cursor has no colour bitmap and a mask twice as tall as it is
					// wide: the AND mask is on top and the XOR mask is below. The result is
					// square, width by width.
					if (maskBitmap.Height == maskBitmap.Width * 2 && iconInfo.ColorBitmap == IntPtr.Zero) {
		
					    Bitmap bmp = new Bitmap(maskBitmap.Width, maskBitmap.Width);
					    IntPtr desktopHwnd = Win32Api2.GetDesktopWindow();
					    IntPtr desktopDC = Win32Api2.GetDC(desktopHwnd);
					    
					    using (Graphics g = Graphics.FromImage(bmp)) {
						    IntPtr hdc = g.GetHdc();
                            // The screen source is the corner shifted by 3 and then scaled, with
                            // the result truncated. For example, X=100 and scale 1.5 give
                            // (103*1.5)=154.5, which becomes 154.
                            int sourceX = (int)((position.X + 3) * scale);
                            int sourceY = (int)((position.Y + 3) * scale);

                            bool blitted = GdiApi.BitBlt(hdc, 0, 0, bmp.Width, bmp.Height, desktopDC, sourceX, sourceY, 0x00CC0020);
					        // The cursor is drawn over the copied screen pixels, so the inverting
					        // parts of a monochrome cursor act on the real background rather than
					        // on an empty bitmap.
					        bool drawn = Win32Api2.DrawIconEx(hdc, 0, 0, cursorInfo.CursorHandle, 0, 0, 0, IntPtr.Zero, DiNormal);
						    g.ReleaseHdc(hdc);

					        Win32Api2.ReleaseDC(desktopHwnd, desktopDC);
				        }
				        IntPtr deletedMask = GdiApi.DeleteObject(iconInfo.MaskBitmap);
                        IntPtr deletedIcon = Win32Api2.DestroyIcon(iconHandle);
                        return bmp;
                    }

                    // On the colour path, both bitmaps that GetIconInfo returned are freed before
                    // the icon is converted.
                    IntPtr handle = GdiApi.DeleteObject(iconInfo.ColorBitmap);
                    IntPtr deletedMaskBitmap = GdiApi.DeleteObject(iconInfo.MaskBitmap);

				}

				// The result has the icon's own size, built from the copied icon handle, and the
				// handle is destroyed once the bitmap exists.
				Icon icon = Icon.FromHandle(iconHandle);
				Bitmap iconBitmap = icon.ToBitmap();
				IntPtr destroyedIcon = Win32Api2.DestroyIcon(iconHandle);

				return iconBitmap;
            } catch (Exception) { }

            return null;

        }

        /// <summary>
        /// Follows the same steps as GetCursorBitmapAt. On the monochrome path, the desktop DC is
        /// released after the Graphics is disposed. On the colour path, the Icon is disposed and
        /// the copied handle destroyed in a finally block, even if ToBitmap throws.
        /// </summary>
        public static Bitmap TryGetCursorBitmap(ref System.Drawing.Point position, double scale)
        {

            try {
                Win32Api2.NativeCursorInfo cursorInfo = new Win32Api2.NativeCursorInfo();
                cursorInfo.StructSize = Marshal.SizeOf(cursorInfo);

                if (!Win32Api2.GetCursorInfo(out cursorInfo)) {
                    return null;
                }

                if (cursorInfo.Flags != CursorShowing) {
                    return null;
                }

                IntPtr iconHandle = Win32Api2.CopyIcon(cursorInfo.CursorHandle);
                
                if (iconHandle == IntPtr.Zero) {
                    return null;
                }

                Win32Api2.IconInfo iconInfo;
                
                if (!Win32Api2.GetIconInfo(iconHandle, out iconInfo)) {
                    IntPtr deleted = GdiApi.DeleteObject(iconHandle);
                    return null;
                }

                position.X = cursorInfo.ScreenPosition.X - iconInfo.HotspotX;
	            position.Y = cursorInfo.ScreenPosition.Y - iconInfo.HotspotY;

				using (Bitmap maskBitmap = System.Drawing.Image.FromHbitmap(iconInfo.MaskBitmap))
				{

	                if (maskBitmap.Height == maskBitmap.Width * 2 && iconInfo.ColorBitmap == IntPtr.Zero) {

	                    Bitmap bmp = new Bitmap(maskBitmap.Width, maskBitmap.Width);

	                    IntPtr desktopHwnd = Win32Api2.GetDesktopWindow();
	                    IntPtr desktopDC = Win32Api2.GetDC(desktopHwnd);

	                    using (Graphics g = Graphics.FromImage(bmp)) {

	                        IntPtr hdc = g.GetHdc();
	                        int sourceX = (int)((position.X + 3) * scale);
	                        int sourceY = (int)((position.Y + 3) * scale);
	                        bool blitted = GdiApi.BitBlt(hdc, 0, 0, bmp.Width, bmp.Height, desktopDC, sourceX, sourceY, 0x00CC0020);
	                        bool drawn = Win32Api2.DrawIconEx(hdc, 0, 0, cursorInfo.CursorHandle, 0, 0, 0, IntPtr.Zero, DiNormal);
	                        g.ReleaseHdc(hdc);
	                    }

	                    IntPtr deletedMask = GdiApi.DeleteObject(iconInfo.MaskBitmap);
	                    IntPtr handle = GdiApi.DeleteObject(iconInfo.ColorBitmap);
	                    int releasedDC = Win32Api2.ReleaseDC(desktopHwnd, desktopDC);
	                    IntPtr deletedHwnd = GdiApi.DeleteObject(desktopHwnd);
	                    IntPtr deletedIcon = Win32Api2.DestroyIcon(iconHandle);
	                    return bmp;

					}

				}

				Icon icon = Icon.FromHandle(iconHandle);

				// The icon's bitmaps are freed before ToBitmap runs, and ToBitmap still reads from
				// the icon handle. The finally block runs after the return value has been
				// produced.
				try {
					IntPtr handle = GdiApi.DeleteObject(iconInfo.ColorBitmap);
					IntPtr deletedMaskBitmap = GdiApi.DeleteObject(iconInfo.MaskBitmap);
					return icon.ToBitmap();
				} finally { if (icon != null) icon.Dispose(); Win32Api2.DestroyIcon(iconHandle); }

            } catch(Exception) { }

            return null;

        }

        /// <summary>
        /// Draws a black and white version of the cursor.
        /// </summary>
        public static Bitmap BuildCursorMaskBitmap(ref Point position)
        {
            // Uses this class's own CursorInfo struct and GetCursorInfo import. It has no
            // try/catch, so any exception reaches the caller.
            var cursorInfo = new CursorCapture.CursorInfo();
            cursorInfo.StructSize = Marshal.SizeOf(cursorInfo);
            
            if (!CursorCapture.GetCursorInfo(out cursorInfo))
            {
                return null;
            }

            if (cursorInfo.Flags != CursorShowing)
            {
                return null;
            }

            IntPtr iconHandle = Win32Api2.CopyIcon(cursorInfo.CursorHandle);

            if (iconHandle == IntPtr.Zero)
            {
                return null;
            }

            Win32Api2.IconInfo iconinfo;

            if (!Win32Api2.GetIconInfo(iconHandle, out iconinfo))
            {
                Win32Api2.DestroyIcon(iconHandle);
                return null;
            }
            
            position.X = cursorInfo.ScreenPosition.X - iconinfo.HotspotX;
            position.Y = cursorInfo.ScreenPosition.Y - iconinfo.HotspotY;

            using (Bitmap maskBitmap = Image.FromHbitmap(iconinfo.MaskBitmap)) {
                // The mask has already been copied into a managed Bitmap, so both GDI bitmaps can
                // be freed here, before the pixel loop.
                GdiApi.DeleteObject(iconinfo.MaskBitmap);
                GdiApi.DeleteObject(iconinfo.ColorBitmap);

                // Unlike the other methods, this one does not check ColorBitmap: any mask that is
                // twice as tall as it is wide is decoded pixel by pixel. Every other cursor falls
                // through to the Icon conversion below.
                if (maskBitmap.Height == maskBitmap.Width * 2) {

                    Bitmap result = new Bitmap(maskBitmap.Width, maskBitmap.Width, PixelFormat.Format32bppArgb);

                    Color black = Color.FromArgb(255, 0, 0, 0);
                    Color white = Color.FromArgb(255, 255, 255, 255);

                    for (int y = 0; y < maskBitmap.Width; y++) {
                        for (int x = 0; x < maskBitmap.Width; x++) {
                            Color maskBits = maskBitmap.GetPixel(x, y);
                            Color imageBits = maskBitmap.GetPixel(x, y + maskBitmap.Width);

                            // The AND and XOR bits give four outcomes. White and black becomes
                            // transparent. Black AND copies the XOR pixel as opaque black or
                            // white. White and white, which inverts the screen, is drawn as black
                            // because there is no background here.
                            if (maskBits == white && imageBits == black)
                            {
                                result.SetPixel(x, y, Color.Transparent);
                                continue;
                            }

                            if (maskBits == black)
                            {
                                result.SetPixel(x, y, imageBits);
                            }
                            else
                            {
                                // This inner branch is reached only when the AND pixel is neither
                                // pure black nor pure white. A pure white AND pixel with a black
                                // XOR pixel was already caught above.
                                if (imageBits == black)
                                {
                                    result.SetPixel(x, y, white);
                                }
                                else
                                {
                                    result.SetPixel(x, y, black);
                                }
                            }
                        }
                    }
                    // GetPixel and SetPixel run once per pixel: a 32-pixel-wide cursor takes 1024
                    // iterations, each reading two pixels.
                    Win32Api2.DestroyIcon(iconHandle);
                    return result;
                }
            }
          

            // The fallback converts the icon for colour cursors and other mask shapes. The forced
            // collection and wait for finalizers follow after the handle has been destroyed.
            Icon icon = Icon.FromHandle(iconHandle);
            Bitmap iconBitmap = icon.ToBitmap();
            icon.Dispose();
            Win32Api2.DestroyIcon(iconHandle);

            icon = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
            return iconBitmap;

        }

        /// <summary>
        /// Reports the cursor's top-left corner through x and y, and returns either the monochrome
        /// cursor rendered over the screen or the icon converted to a bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GetCursorBitmapWithOffset(ref int x, ref int y)
        {

            try {
                Win32Api2.NativeCursorInfo cursorInfo = new Win32Api2.NativeCursorInfo();
                cursorInfo.StructSize = Marshal.SizeOf(cursorInfo);

                if (!Win32Api2.GetCursorInfo(out cursorInfo)) {
                    return null;
                }

                if (cursorInfo.Flags != CursorShowing) {
                    return null;
                }

                IntPtr iconHandle = Win32Api2.CopyIcon(cursorInfo.CursorHandle);

                if (iconHandle == IntPtr.Zero) {
                    return null;
                }

                Win32Api2.IconInfo iconInfo;

                if (!Win32Api2.GetIconInfo(iconHandle, out iconInfo)) {
                    IntPtr destroyed = Win32Api2.DestroyIcon(iconHandle);
                    return null;
                }

                Point position = new Point();

                position.X = cursorInfo.ScreenPosition.X - iconInfo.HotspotX;
                position.Y = cursorInfo.ScreenPosition.Y - iconInfo.HotspotY;
                x = position.X;
                y = position.Y;

                Bitmap cursorBitmap = null;

                using (Bitmap maskBitmap = Image.FromHbitmap(iconInfo.MaskBitmap)) {

                    if (maskBitmap.Height == maskBitmap.Width * 2 && iconInfo.ColorBitmap == IntPtr.Zero) {

                        cursorBitmap = new Bitmap(maskBitmap.Width, maskBitmap.Width);

                        IntPtr desktopHwnd = Win32Api2.GetDesktopWindow();
                        IntPtr desktopDC = Win32Api2.GetDC(desktopHwnd);

                        using (Graphics g = Graphics.FromImage(cursorBitmap)) {

                            IntPtr hdc = g.GetHdc();
                            // The +3 source offset is not scaled here, unlike in the methods that
                            // take a scale.
                            bool blitted = GdiApi.BitBlt(hdc, 0, 0, cursorBitmap.Width, cursorBitmap.Height, desktopDC, position.X + 3, position.Y + 3, 0x00CC0020);
                            bool drawn = Win32Api2.DrawIconEx(hdc, 0, 0, cursorInfo.CursorHandle, 0, 0, 0, IntPtr.Zero, DiNormal);
                            g.ReleaseHdc(hdc);
                        }
                        Win32Api2.ReleaseDC(desktopHwnd, desktopDC);

                    } 

                }
                // Both bitmaps from GetIconInfo are freed on both paths once the mask Bitmap has
                // been disposed.
                IntPtr deletedMask = GdiApi.DeleteObject(iconInfo.MaskBitmap);
                IntPtr deletedColor = GdiApi.DeleteObject(iconInfo.ColorBitmap);

                Icon icon = Icon.FromHandle(iconHandle);
                // The rendered monochrome bitmap is used when one exists. Otherwise the icon is
                // converted.
                Bitmap iconBitmap = cursorBitmap ?? icon.ToBitmap();
                IntPtr destroyedIcon = Win32Api2.DestroyIcon(iconHandle);
                return iconBitmap;
            } catch (Exception) { }

            return null;

        }

        /// <summary>
        /// Sets x and y to the cursor's top-left corner and returns its icon as a Bitmap. If any
        /// check fails, it returns null and leaves x and y as they were passed.
        /// </summary>
        public static Bitmap GetCursorIconBitmap(ref int x, ref int y)
        {
            Bitmap bitmap;
            IntPtr iconHandle;
            Win32Api2.NativeCursorInfo cursorInfo = new Win32Api2.NativeCursorInfo();
            cursorInfo.StructSize = Marshal.SizeOf(cursorInfo);

            Win32Api2.IconInfo iconInfo;

            Icon icon;

            if (Win32Api2.GetCursorInfo(out cursorInfo)) {

                if (cursorInfo.Flags == CursorShowing) {

                    iconHandle = Win32Api2.CopyIcon(cursorInfo.CursorHandle);

                    if (Win32Api2.GetIconInfo(iconHandle, out iconInfo)) {

                        x = cursorInfo.ScreenPosition.X - iconInfo.HotspotX;
                        y = cursorInfo.ScreenPosition.Y - iconInfo.HotspotY;

                        icon = Icon.FromHandle(iconHandle);
                        bitmap = icon.ToBitmap();
                        // The bitmap is turned into an HICON and back through FromHicon, and each
                        // intermediate bitmap and icon handle is disposed or destroyed in turn.
                        IntPtr hicon = bitmap.GetHicon();
                        bitmap.Dispose();
                        bitmap = Bitmap.FromHicon(hicon);
                        Win32Api2.DestroyIcon(hicon);
                        GdiApi.DeleteObject(iconInfo.MaskBitmap);
                        GdiApi.DeleteObject(iconInfo.ColorBitmap);
                        Win32Api2.DestroyIcon(iconHandle);

                        return bitmap;

                    }

                }

            }

            return null;

        }

        /// <summary>
        /// Returns a primary-screen capture with the cursor drawn onto it, a capture without the
        /// cursor if none can be read, or null if the screen capture fails.
        /// </summary>
        public static Bitmap CaptureScreenWithCursor()
        {
            int x = 0, y = 0;

            Bitmap screenshot = CaptureDesktop();
            // The returned x and y are screen coordinates. They match the screenshot's pixel
            // coordinates because the capture starts at the primary screen's origin.
            Bitmap cursor = GetCursorIconBitmap(ref x, ref y);

            if (screenshot != null) {
                if (cursor != null) {

                    // The cursor is drawn at its own size, with no scaling.
                    Rectangle cursorRect = new Rectangle(x, y, cursor.Width, cursor.Height);
                    Graphics g = Graphics.FromImage(screenshot);

                    g.DrawImage(cursor, cursorRect);
                    g.Flush();
                    g.Dispose();
                    cursor.Dispose();

                    return screenshot;

                }
                return screenshot;
            }

            // When there is no screenshot, the cursor bitmap is disposed so the caller receives
            // only null.
            if (cursor != null) cursor.Dispose();
            return null;
        }

    }
}
