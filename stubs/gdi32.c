/*
 * Stand-in for the Windows gdi32.dll under Mono on Linux (Windows itself can't be had here).
 * Built with gcc into libgdi32.so beside the built exe; the exe's config maps "gdi32.dll" to it
 * for the project's own GdiApi (Mono's global map sends gdi32.dll to libgdiplus, which lacks
 * these). It exports only the functions GdiApi declares. Memory device contexts succeed and do
 * nothing; no GDI bitmap can be made here, so CreateCompatibleBitmap fails (returns NULL) and the
 * caller gives up on its own desktop copy.
 *
 * Build: gcc -shared -fPIC -O2 -o libgdi32.so gdi32.c
 */
#include <stdint.h>

typedef int BOOL;
typedef uintptr_t HANDLE;

#define MEMORY_DC ((HANDLE)0x20001)

HANDLE CreateCompatibleDC(HANDLE hdc) { (void)hdc; return MEMORY_DC; }

HANDLE CreateCompatibleBitmap(HANDLE hdc, int width, int height)
{
    (void)hdc; (void)width; (void)height;
    return 0;
}

HANDLE SelectObject(HANDLE hdc, HANDLE obj) { (void)hdc; (void)obj; return 0; }

BOOL BitBlt(HANDLE hdcDest, int x, int y, int width, int height, HANDLE hdcSrc, int xSrc, int ySrc, uint32_t rop)
{
    (void)hdcDest; (void)x; (void)y; (void)width; (void)height; (void)hdcSrc; (void)xSrc; (void)ySrc; (void)rop;
    return 1;
}

/* Win32 returns BOOL here; the project's declarations read it as a handle-sized value. */
intptr_t DeleteDC(HANDLE hdc) { (void)hdc; return 1; }
intptr_t DeleteObject(HANDLE obj) { (void)obj; return 1; }
