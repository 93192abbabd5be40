/* Stand-in for Windows' user32.dll, built as libuser32.so (Mono's DllImport("user32.dll") loads
 * it): GetLastInputInfo, with the time of the last input taken from the X server's idle time
 * (XScreenSaver extension) on the clock of kernel32.c's GetTickCount. */
#include <stdint.h>
#include <time.h>
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>

typedef struct { uint32_t cbSize; uint32_t dwTime; } LASTINPUTINFO;

static uint32_t ticks(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)(ts.tv_sec * 1000u + ts.tv_nsec / 1000000u);
}

int GetLastInputInfo(LASTINPUTINFO *info)
{
    Display *display = XOpenDisplay(NULL);
    XScreenSaverInfo *saver;
    int event, error;
    if (display == NULL)
        return 0;
    saver = XScreenSaverAllocInfo();
    if (!XScreenSaverQueryExtension(display, &event, &error) ||
        !XScreenSaverQueryInfo(display, DefaultRootWindow(display), saver)) {
        XFree(saver);
        XCloseDisplay(display);
        return 0;
    }
    info->dwTime = ticks() - (uint32_t)saver->idle;
    XFree(saver);
    XCloseDisplay(display);
    return 1;
}
