/*
 * Stand-in for the Windows user32.dll under Mono on Linux/X11 (Windows itself can't be had here).
 * Built with gcc against Xlib into libuser32.so and copied beside the built exe, where Mono finds
 * it for [DllImport("user32.dll")]. It exports only the functions that the project's wrappers
 * (Win32Api, Win32Api2, CursorManager, InterceptMouse, CursorCapture) declare.
 *
 * Where the X server answers cheaply it does the real work: the pointer position, the window under
 * the pointer, that window's rectangle and process id, the screen size, and the low-level mouse
 * hook (a thread polling the pointer that calls the hook procedure on a left press and release).
 * X does not hand out the cursor's image, so the cursor is a drawn arrow: one image made in
 * Mono's libgdiplus, whose bitmap handles are what System.Drawing's FromHicon/FromHbitmap read.
 * Calls that only change or draw how the cursor looks succeed and do nothing.
 *
 * Build: gcc -shared -fPIC -O2 -o libuser32.so user32.c -lX11 -lpthread -ldl
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef int BOOL;
typedef uintptr_t HANDLE;
typedef struct { int x, y; } POINT;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct { uint32_t cbSize; uint32_t flags; HANDLE hCursor; POINT ptScreenPos; } CURSORINFO;
typedef struct { BOOL fIcon; uint32_t xHotspot; uint32_t yHotspot; HANDLE hbmMask; HANDLE hbmColor; } ICONINFO;
typedef struct { POINT pt; uint32_t mouseData; uint32_t flags; uint32_t time; uintptr_t dwExtraInfo; } MSLLHOOKSTRUCT;
typedef intptr_t (*HOOKPROC)(int nCode, uintptr_t wParam, intptr_t lParam);

#define WH_MOUSE_LL 14
#define WM_LBUTTONDOWN 0x0201
#define WM_LBUTTONUP 0x0202
#define CURSOR_SHOWING 1

/* One connection for the calls from managed code, guarded because they may come from any thread. */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *display;
static int x_error;

static int ignore_error(Display *d, XErrorEvent *e) { (void)d; (void)e; x_error = 1; return 0; }

/* Takes the lock and the display; NULL (lock released) when there is no X server. */
static Display *acquire(void)
{
    pthread_mutex_lock(&lock);
    if (!display) display = XOpenDisplay(NULL);
    if (!display) pthread_mutex_unlock(&lock);
    return display;
}

static void release(void) { pthread_mutex_unlock(&lock); }

/* A stale window id raises an X error; it is caught for the length of one call so it fails. */
static int (*begin_trap(void))(Display *, XErrorEvent *)
{
    x_error = 0;
    return XSetErrorHandler(ignore_error);
}

static int end_trap(Display *d, int (*old)(Display *, XErrorEvent *))
{
    XSync(d, False);
    XSetErrorHandler(old);
    return !x_error;
}

static BOOL query_pointer(Display *d, POINT *pt, unsigned int *mask, Window *child)
{
    Window root, ch;
    int rx, ry, wx, wy;
    unsigned int m;
    if (!XQueryPointer(d, DefaultRootWindow(d), &root, &ch, &rx, &ry, &wx, &wy, &m)) return 0;
    if (pt) { pt->x = rx; pt->y = ry; }
    if (mask) *mask = m;
    if (child) *child = ch;
    return 1;
}

BOOL GetCursorPos(POINT *pt)
{
    Display *d = acquire();
    BOOL ok;
    if (!d) return 0;
    ok = query_pointer(d, pt, NULL, NULL);
    release();
    return ok;
}

/* The top-level window under the point (the desktop when there is none). */
HANDLE WindowFromPoint(POINT pt)
{
    Display *d = acquire();
    Window root, child = None, w;
    int x, y;
    if (!d) return 0;
    root = DefaultRootWindow(d);
    XTranslateCoordinates(d, root, root, pt.x, pt.y, &x, &y, &child);
    w = child != None ? child : root;
    release();
    return (HANDLE)w;
}

BOOL GetWindowRect(HANDLE hWnd, RECT *rect)
{
    Display *d;
    XWindowAttributes a;
    Window child;
    int x = 0, y = 0, ok;
    int (*old)(Display *, XErrorEvent *);
    memset(rect, 0, sizeof(*rect));
    if (!hWnd || !(d = acquire())) return 0;
    old = begin_trap();
    ok = XGetWindowAttributes(d, (Window)hWnd, &a)
        && XTranslateCoordinates(d, (Window)hWnd, a.root, -a.border_width, -a.border_width, &x, &y, &child);
    ok = end_trap(d, old) && ok;
    if (ok)
    {
        rect->left = x;
        rect->top = y;
        rect->right = x + a.width + 2 * a.border_width;
        rect->bottom = y + a.height + 2 * a.border_width;
    }
    release();
    return ok;
}

/* _NET_WM_PID of the window or, under a window manager's frame, of the first child that has it. */
static unsigned long window_pid(Display *d, Window w, Atom pid_atom, int depth)
{
    Atom type;
    int format;
    unsigned long n, after, pid = 0;
    unsigned char *data = NULL;
    Window root, parent, *children = NULL;
    unsigned int count, i;
    if (XGetWindowProperty(d, w, pid_atom, 0, 1, False, XA_CARDINAL, &type, &format, &n, &after, &data) == Success && data)
    {
        if (type == XA_CARDINAL && format == 32 && n == 1) pid = *(unsigned long *)data;
        XFree(data);
    }
    if (pid || depth == 0) return pid;
    if (XQueryTree(d, w, &root, &parent, &children, &count))
    {
        for (i = 0; i < count && !pid; i++) pid = window_pid(d, children[i], pid_atom, depth - 1);
        if (children) XFree(children);
    }
    return pid;
}

uint32_t GetWindowThreadProcessId(HANDLE hWnd, uint32_t *processId)
{
    Display *d;
    unsigned long pid = 0;
    int (*old)(Display *, XErrorEvent *);
    if (processId) *processId = 0;
    if (!hWnd || !(d = acquire())) return 0;
    old = begin_trap();
    pid = window_pid(d, (Window)hWnd, XInternAtom(d, "_NET_WM_PID", False), 3);
    if (!end_trap(d, old)) pid = 0;
    release();
    if (processId) *processId = (uint32_t)pid;
    return (uint32_t)pid; /* X has no thread ids: the process id stands for it */
}

int GetSystemMetrics(int index)
{
    Display *d;
    int value = 0;
    if (index != 0 && index != 1) return 0; /* SM_CXSCREEN, SM_CYSCREEN */
    if (!(d = acquire())) return 0;
    value = index == 0 ? DisplayWidth(d, DefaultScreen(d)) : DisplayHeight(d, DefaultScreen(d));
    release();
    return value;
}

HANDLE GetDesktopWindow(void)
{
    Display *d = acquire();
    HANDLE root;
    if (!d) return 0;
    root = (HANDLE)DefaultRootWindow(d);
    release();
    return root;
}

/* Device contexts: a window's DC is its id; nothing is drawn through them. */
HANDLE GetDC(HANDLE hWnd) { return hWnd ? hWnd : GetDesktopWindow(); }
HANDLE GetWindowDC(HANDLE hWnd) { return GetDC(hWnd); }
int ReleaseDC(HANDLE hWnd, HANDLE hDC) { (void)hWnd; (void)hDC; return 1; }

/* The arrow, hotspot at its tip: '#' black outline, '.' white, the rest transparent. */
static const char *arrow_rows[] = {
    "#",
    "##",
    "#.#",
    "#..#",
    "#...#",
    "#....#",
    "#.....#",
    "#......#",
    "#.......#",
    "#........#",
    "#.........#",
    "#......#####",
    "#...#..#",
    "#..##..#",
    "#.#  #..#",
    "##   #..#",
    "#     #..#",
    "      #..#",
    "       ##",
};
#define ARROW_SIZE 32
#define PIXEL_FORMAT_32BPP_ARGB 0x26200A

static HANDLE arrow_cursor;
static int (*gdip_dispose_image)(HANDLE image);

/* The one cursor image, a libgdiplus bitmap made on first use; 0 when libgdiplus can't be had. */
static HANDLE cursor_image(void)
{
    static pthread_mutex_t image_lock = PTHREAD_MUTEX_INITIALIZER;
    int (*create)(int, int, int, int, void *, HANDLE *);
    int (*set_pixel)(HANDLE, int, int, uint32_t);
    void *gdiplus;
    size_t y, x;
    pthread_mutex_lock(&image_lock);
    if (!arrow_cursor && (gdiplus = dlopen("libgdiplus.so.0", RTLD_NOW)))
    {
        create = (int (*)(int, int, int, int, void *, HANDLE *))dlsym(gdiplus, "GdipCreateBitmapFromScan0");
        set_pixel = (int (*)(HANDLE, int, int, uint32_t))dlsym(gdiplus, "GdipBitmapSetPixel");
        gdip_dispose_image = (int (*)(HANDLE))dlsym(gdiplus, "GdipDisposeImage");
        /* No pixel buffer is passed: libgdiplus allocates the image's memory and owns it. */
        if (!create || !set_pixel || create(ARROW_SIZE, ARROW_SIZE, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &arrow_cursor) != 0)
            arrow_cursor = 0;
        for (y = 0; arrow_cursor && y < sizeof(arrow_rows) / sizeof(arrow_rows[0]); y++)
            for (x = 0; arrow_rows[y][x]; x++)
                if (arrow_rows[y][x] != ' ')
                    set_pixel(arrow_cursor, (int)x, (int)y, arrow_rows[y][x] == '#' ? 0xFF000000u : 0xFFFFFFFFu);
    }
    pthread_mutex_unlock(&image_lock);
    return arrow_cursor;
}

BOOL GetCursorInfo(CURSORINFO *info)
{
    POINT pt = { 0, 0 };
    BOOL ok = GetCursorPos(&pt);
    info->cbSize = sizeof(*info);
    info->hCursor = cursor_image();
    info->flags = info->hCursor ? CURSOR_SHOWING : 0;
    info->ptScreenPos = pt;
    return ok;
}

/* The arrow is shared and lives as long as the process: copies are the arrow itself. */
HANDLE CopyIcon(HANDLE hIcon) { return hIcon; }
BOOL DestroyIcon(HANDLE hIcon) { (void)hIcon; return 1; }

/* A colour cursor: mask and colour are the arrow's image, the hotspot its tip. */
BOOL GetIconInfo(HANDLE hIcon, ICONINFO *info)
{
    memset(info, 0, sizeof(*info));
    if (!hIcon || hIcon != cursor_image()) return 0;
    info->hbmMask = hIcon;
    info->hbmColor = hIcon;
    return 1;
}

BOOL DrawIconEx(HANDLE hdc, int x, int y, HANDLE hIcon, int cx, int cy, unsigned int step, HANDLE brush, unsigned int flags)
{
    (void)hdc; (void)x; (void)y; (void)hIcon; (void)cx; (void)cy; (void)step; (void)brush; (void)flags;
    return 1;
}

/* Like Windows, the system takes the cursor over and destroys it; the screen's cursor stays. */
BOOL SetSystemCursor(HANDLE hCursor, uint32_t id)
{
    (void)id;
    if (hCursor && hCursor != cursor_image() && gdip_dispose_image) gdip_dispose_image(hCursor);
    return 1;
}

BOOL SystemParametersInfo(unsigned int action, unsigned int param, void *pv, unsigned int winIni)
{
    (void)action; (void)param; (void)pv; (void)winIni;
    return 1;
}

/* Low-level mouse hook: a thread with its own connection polls the left button. */
typedef struct
{
    HOOKPROC proc;
    Display *display;
    pthread_t thread;
    volatile int running;
} HOOK;

static void *hook_thread(void *arg)
{
    HOOK *hook = arg;
    unsigned int mask = 0, was_down = 0, down;
    MSLLHOOKSTRUCT data;
    struct timespec tick = { 0, 10 * 1000 * 1000 }, now;
    POINT pt;
    if (query_pointer(hook->display, NULL, &mask, NULL)) was_down = mask & Button1Mask;
    while (hook->running)
    {
        if (query_pointer(hook->display, &pt, &mask, NULL))
        {
            down = mask & Button1Mask;
            if (down != was_down)
            {
                memset(&data, 0, sizeof(data));
                data.pt = pt;
                clock_gettime(CLOCK_MONOTONIC, &now);
                data.time = (uint32_t)(now.tv_sec * 1000 + now.tv_nsec / 1000000);
                hook->proc(0, down ? WM_LBUTTONDOWN : WM_LBUTTONUP, (intptr_t)&data);
                was_down = down;
            }
        }
        nanosleep(&tick, NULL);
    }
    return NULL;
}

HANDLE SetWindowsHookEx(int idHook, HOOKPROC proc, HANDLE hMod, uint32_t threadId)
{
    HOOK *hook;
    (void)hMod; (void)threadId;
    if (idHook != WH_MOUSE_LL || !proc) return 0;
    hook = calloc(1, sizeof(*hook));
    if (!hook) return 0;
    hook->proc = proc;
    hook->running = 1;
    hook->display = XOpenDisplay(NULL);
    if (!hook->display || pthread_create(&hook->thread, NULL, hook_thread, hook) != 0)
    {
        if (hook->display) XCloseDisplay(hook->display);
        free(hook);
        return 0;
    }
    return (HANDLE)hook;
}

BOOL UnhookWindowsHookEx(HANDLE hHook)
{
    HOOK *hook = (HOOK *)hHook;
    if (!hook) return 0;
    hook->running = 0;
    pthread_join(hook->thread, NULL);
    XCloseDisplay(hook->display);
    free(hook);
    return 1;
}

intptr_t CallNextHookEx(HANDLE hHook, int nCode, uintptr_t wParam, intptr_t lParam)
{
    (void)hHook; (void)nCode; (void)wParam; (void)lParam;
    return 0;
}
