/* Stand-in for Windows' user32.dll: only the functions the program imports.
 * SendMessage posts the message to the window through the X display as the
 * ClientMessage that Mono's Windows Forms dispatches as a posted message.
 * SystemParametersInfo(SPI_SETDESKWALLPAPER) puts a copy of the image on the
 * stand-in desktop (desktop.c). */
#include <X11/Xlib.h>
#include <stdint.h>

int standin_desktop_set(const char *image, const char *style);

int ShowScrollBar(void *hwnd, int bar, int show)
{
    return 1;
}

long SendMessage(void *hwnd, uint32_t msg, uint32_t wparam, uint32_t lparam)
{
    Display *dpy = XOpenDisplay(NULL);
    if (!dpy)
        return 0;
    XEvent ev = {0};
    ev.xclient.type = ClientMessage;
    ev.xclient.window = (Window)hwnd;
    ev.xclient.message_type = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)hwnd;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = wparam;
    ev.xclient.data.l[3] = lparam;
    XSendEvent(dpy, (Window)hwnd, False, NoEventMask, &ev);
    XCloseDisplay(dpy);
    return 0;
}

/* no "Progman" window here */
void *FindWindow(const char *cls, void *name)
{
    return 0;
}

int SendMessageTimeout(void *hwnd, uint32_t msg, void *wparam, void *lparam,
                       uint32_t flags, uint32_t timeout, void **result)
{
    *result = 0;
    return 0;
}

int SystemParametersInfo(int action, int uparam, const char *param, int winini)
{
    const int SPI_SETDESKWALLPAPER = 20;
    if (action != SPI_SETDESKWALLPAPER)
        return 0;
    return standin_desktop_set(param, NULL);
}
