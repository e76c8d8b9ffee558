/*
 * Stand-in for the two user32.dll calls the editor makes (user32 is Windows-only): built into
 * libuser32.so, which Mono loads for "user32.dll" when this folder is on LD_LIBRARY_PATH.
 * FindWindow finds an X11 window whose title equals windowName (0 when there is none);
 * SetForegroundWindow raises and focuses a window. The class name is not looked at.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <stdint.h>
#include <string.h>

static int ignore_error(Display *display, XErrorEvent *error) { return 0; }

static int has_title(Display *display, Window w, const char *name)
{
    Atom utf8 = XInternAtom(display, "UTF8_STRING", False), type;
    int format, same = 0;
    unsigned long count, rest;
    unsigned char *title = NULL;
    char *plain = NULL;

    if (XGetWindowProperty(display, w, XInternAtom(display, "_NET_WM_NAME", False), 0, 1024, False,
                           utf8, &type, &format, &count, &rest, &title) == Success && title) {
        same = type == utf8 && strcmp((char *)title, name) == 0;
        XFree(title);
    }
    if (!same && XFetchName(display, w, &plain) && plain) {
        same = strcmp(plain, name) == 0;
        XFree(plain);
    }
    return same;
}

static Window find_titled(Display *display, Window w, const char *name)
{
    Window root, parent, *children = NULL, found = 0;
    unsigned int count, i;

    if (has_title(display, w, name))
        return w;
    if (!XQueryTree(display, w, &root, &parent, &children, &count))
        return 0;
    for (i = 0; i < count && !found; i++)
        found = find_titled(display, children[i], name);
    if (children)
        XFree(children);
    return found;
}

intptr_t FindWindow(const char *className, const char *windowName)
{
    Display *display = XOpenDisplay(NULL);
    Window found = 0;
    XErrorHandler previous;

    if (!display || !windowName) {
        if (display)
            XCloseDisplay(display);
        return 0;
    }
    previous = XSetErrorHandler(ignore_error); /* windows may vanish while the tree is walked */
    found = find_titled(display, DefaultRootWindow(display), windowName);
    XSync(display, False);
    XSetErrorHandler(previous);
    XCloseDisplay(display);
    return (intptr_t)found;
}

intptr_t SetForegroundWindow(int hWnd)
{
    Display *display = XOpenDisplay(NULL);
    XErrorHandler previous;

    if (!display)
        return 0;
    previous = XSetErrorHandler(ignore_error); /* focusing an unmapped window is refused */
    XRaiseWindow(display, (Window)(unsigned int)hWnd);
    XSetInputFocus(display, (Window)(unsigned int)hWnd, RevertToParent, CurrentTime);
    XSync(display, False);
    XSetErrorHandler(previous);
    XCloseDisplay(display);
    return 1;
}
