/* A stand-in for Windows' user32.dll. Mono answers a user32.dll that it cannot find with its own libMonoSupportW.so,
   which holds a handful of window calls (SendMessageA, GetWindowLongA, ...) and no GetWindowDC, so the wait windows'
   copy of the screen under them ended in EntryPointNotFoundException. Built as libuser32.so, which Mono finds first:
   a window's device context is then what Mono's own Graphics.FromHwnd makes of a window, a libgdiplus graphics over
   the X11 window, from which gdi32's BitBlt (libgdiplus, by Mono's dllmap) copies. SendMessage and GetWindowLong
   answer 0, as libMonoSupportW.so did. */
#include <dlfcn.h>
#include <stddef.h>

static void *Gdiplus(const char *name)
{
    static void *gdiplus;
    if (!gdiplus)
        gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
    return gdiplus ? dlsym(gdiplus, name) : NULL;
}

/* The window's graphics on the display named by DISPLAY (one connection kept, as System.Drawing keeps its own). */
void *GetWindowDC(void *hwnd)
{
    static void *display;
    void *graphics = NULL;
    int (*fromDrawable)(unsigned long, void *, void **) = Gdiplus("GdipCreateFromXDrawable_linux");
    if (!display)
    {
        void *(*openDisplay)(const char *) = dlsym(dlopen("libX11.so.6", RTLD_LAZY), "XOpenDisplay");
        display = openDisplay(NULL);
    }
    if (display && fromDrawable)
        fromDrawable((unsigned long)hwnd, display, &graphics);
    return graphics;
}

/* Frees the graphics GetWindowDC gave. Returns 1 (released). */
int ReleaseDC(void *hwnd, void *hdc)
{
    int (*deleteGraphics)(void *) = Gdiplus("GdipDeleteGraphics");
    (void)hwnd;
    if (hdc && deleteGraphics)
        deleteGraphics(hdc);
    return 1;
}

void *SendMessage(void *hwnd, unsigned int msg, void *wParam, void *lParam)
{
    (void)hwnd;
    (void)msg;
    (void)wParam;
    (void)lParam;
    return NULL;
}

int GetWindowLong(void *hwnd, int index)
{
    (void)hwnd;
    (void)index;
    return 0;
}
