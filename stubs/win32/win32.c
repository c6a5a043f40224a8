/* Stand-in for the Windows system DLLs user32.dll, kernel32.dll and gdi32.dll under Mono on Linux.
 * Only the entry points that the project's DllImports call are here, each a plain stand-in that
 * lets the code run; LoadLibrary/FreeLibrary load a library from beside the program through dlopen. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int32_t x, y; } POINT;
typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct {
    int32_t length, flags, showCmd;
    POINT ptMinPosition, ptMaxPosition;
    RECT rcNormalPosition;
} WINDOWPLACEMENT;

/* ---- user32 ---- */

/* Mono's window handle is the X11 window: rcNormalPosition gets its current place on the screen
 * and size, asked through libxcb (which reports errors per request). Nothing else in the struct is
 * known, so the rest stays as given; without an X server the call fails. */
typedef struct { unsigned int sequence; } xcb_cookie;
typedef struct { uint8_t type, depth; uint16_t seq; uint32_t len, root; int16_t x, y; uint16_t w, h, border; } xcb_geometry_reply;
typedef struct { uint8_t type, same_screen; uint16_t seq; uint32_t len, child; int16_t x, y; } xcb_translate_reply;

int GetWindowPlacement(int32_t hwnd, WINDOWPLACEMENT *wp)
{
    static void *xcb;
    if (!xcb && !(xcb = dlopen("libxcb.so.1", RTLD_NOW | RTLD_LOCAL))) return 0;
    void *(*connect)(const char *, int *) = dlsym(xcb, "xcb_connect");
    int (*has_error)(void *) = dlsym(xcb, "xcb_connection_has_error");
    void (*disconnect)(void *) = dlsym(xcb, "xcb_disconnect");
    xcb_cookie (*get_geometry)(void *, uint32_t) = dlsym(xcb, "xcb_get_geometry");
    xcb_geometry_reply *(*geometry_reply)(void *, xcb_cookie, void **) = dlsym(xcb, "xcb_get_geometry_reply");
    xcb_cookie (*translate)(void *, uint32_t, uint32_t, int16_t, int16_t) = dlsym(xcb, "xcb_translate_coordinates");
    xcb_translate_reply *(*translate_reply)(void *, xcb_cookie, void **) = dlsym(xcb, "xcb_translate_coordinates_reply");
    if (!connect || !has_error || !disconnect || !get_geometry || !geometry_reply || !translate || !translate_reply) return 0;
    void *c = connect(NULL, NULL), *err = NULL;
    int ok = 0;
    if (!has_error(c)) {
        xcb_geometry_reply *g = geometry_reply(c, get_geometry(c, (uint32_t)hwnd), &err);
        free(err); err = NULL;
        if (g) {
            xcb_translate_reply *t = translate_reply(c, translate(c, (uint32_t)hwnd, g->root, 0, 0), &err);
            free(err);
            if (t) {
                wp->rcNormalPosition.left = t->x;
                wp->rcNormalPosition.top = t->y;
                wp->rcNormalPosition.right = t->x + g->w;
                wp->rcNormalPosition.bottom = t->y + g->h;
                ok = 1;
                free(t);
            }
            free(g);
        }
    }
    disconnect(c);
    return ok;
}

/* No Windows message loop to deliver to: nothing handles the message, the result is 0. */
intptr_t SendMessage(void *hwnd, int32_t msg, int32_t wp, int32_t lp)
{ (void)hwnd; (void)msg; (void)wp; (void)lp; return 0; }

int ShowScrollBar(void *hwnd, int32_t bar, int32_t show) { (void)hwnd; (void)bar; (void)show; return 0; }

int GetClientRect(void *hwnd, RECT *rc) { (void)hwnd; (void)rc; return 0; }

int SetWindowPos(void *hwnd, void *after, int32_t x, int32_t y, int32_t cx, int32_t cy, uint32_t flags)
{ (void)hwnd; (void)after; (void)x; (void)y; (void)cx; (void)cy; (void)flags; return 0; }

void ReleaseCapture(void) {}

int LockWindowUpdate(void *hwnd) { (void)hwnd; return 1; }

/* Every key answers "not pressed". */
int16_t GetAsyncKeyState(int32_t vkey) { (void)vkey; return 0; }

/* ---- gdi32 ---- */

/* Copies nothing (the device contexts are Mono's own): the call reports failure. */
int BitBlt(void *dst, int32_t xd, int32_t yd, int32_t w, int32_t h, void *src, int32_t xs, int32_t ys, int32_t rop)
{ (void)dst; (void)xd; (void)yd; (void)w; (void)h; (void)src; (void)xs; (void)ys; (void)rop; return 0; }

/* ---- kernel32 ---- */

/* A bare name is looked up beside the program (this library lives there), then on the usual
 * search path; a name with a path is used as given, with '\' read as '/'. */
void *LoadLibrary(const char *filename)
{
    if (!filename || !*filename) return NULL;
    char *name = strdup(filename), *p;
    for (p = name; *p; p++) if (*p == '\\') *p = '/';
    void *h = NULL;
    Dl_info info;
    if (!strchr(name, '/') && dladdr((void *)LoadLibrary, &info) && info.dli_fname) {
        const char *slash = strrchr(info.dli_fname, '/');
        if (slash) {
            size_t dir = (size_t)(slash - info.dli_fname) + 1;
            char *full = malloc(dir + strlen(name) + 1);
            memcpy(full, info.dli_fname, dir);
            strcpy(full + dir, name);
            h = dlopen(full, RTLD_NOW | RTLD_LOCAL);
            free(full);
        }
    }
    if (!h) h = dlopen(name, RTLD_NOW | RTLD_LOCAL);
    free(name);
    return h;
}

int FreeLibrary(void *handle) { return handle && dlclose(handle) == 0; }
