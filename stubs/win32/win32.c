/* Stand-in for the few Windows calls TerraStereo makes (user32, gdi32, kernel32) and the wgl* part of
 * opengl32, for running under Mono on X11. Under Mono a control's Handle is its X window id, so a
 * "device context" is the window itself and a "rendering context" is a GLX context on the window's
 * visual, made through an own Display connection. */
#include <GL/glx.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <time.h>

typedef struct { Display *dpy; Window win; GLXContext glc; } WglContext;

static __thread WglContext *current;   /* the context made current on this thread */
static pthread_once_t xinit_once = PTHREAD_ONCE_INIT;
static int cursor_count;

static void xinit(void) { XInitThreads(); }

/* kernel32 */
void Sleep(uint32_t ms)
{
    struct timespec ts = { ms / 1000, (long)(ms % 1000) * 1000000L };
    while (nanosleep(&ts, &ts) == -1 && errno == EINTR) {}
}

uint64_t GetTickCount64(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint64_t)ts.tv_sec * 1000u + (uint64_t)ts.tv_nsec / 1000000u;
}

/* user32 */
int ShowCursor(int show) { return __sync_add_and_fetch(&cursor_count, show ? 1 : -1); }

void *GetDC(void *hwnd) { return hwnd; }

int ReleaseDC(void *hwnd, void *hdc) { return hdc == hwnd; }   /* the window is its own DC: nothing to free */

int PeekMessageW(void *msg, void *hwnd, uint32_t a, uint32_t b, uint32_t c) { return 0; }

/* gdi32 */
int ChoosePixelFormat(void *hdc, void *pfd) { return 1; }

int SetPixelFormat(void *hdc, int fmt, void *pfd) { return 1; }

int SwapBuffers(void *hdc)
{
    Window win = (Window)(uintptr_t)hdc;
    if (!current) return 0;
    glXSwapBuffers(current->dpy, win ? win : current->win);
    return 1;
}

/* opengl32: wgl* */
void *wglCreateContext(void *hdc)
{
    Window win = (Window)(uintptr_t)hdc;
    XWindowAttributes wa;
    XVisualInfo tmpl, *vi;
    WglContext *c;
    int n = 0;

    pthread_once(&xinit_once, xinit);
    Display *dpy = XOpenDisplay(NULL);
    if (!dpy) { fprintf(stderr, "wglCreateContext: cannot open X display\n"); return NULL; }
    if (!win || !XGetWindowAttributes(dpy, win, &wa)) {
        fprintf(stderr, "wglCreateContext: window 0x%lx not found\n", (unsigned long)win);
        XCloseDisplay(dpy);
        return NULL;
    }
    tmpl.visualid = XVisualIDFromVisual(wa.visual);
    vi = XGetVisualInfo(dpy, VisualIDMask, &tmpl, &n);
    if (!vi) {
        fprintf(stderr, "wglCreateContext: no visual info for visual 0x%lx\n", (unsigned long)tmpl.visualid);
        XCloseDisplay(dpy);
        return NULL;
    }
    GLXContext glc = glXCreateContext(dpy, vi, NULL, True);
    if (!glc) glc = glXCreateContext(dpy, vi, NULL, False);
    XFree(vi);
    if (!glc) {
        fprintf(stderr, "wglCreateContext: glXCreateContext failed for visual 0x%lx\n", (unsigned long)tmpl.visualid);
        XCloseDisplay(dpy);
        return NULL;
    }
    c = malloc(sizeof *c);
    if (!c) { glXDestroyContext(dpy, glc); XCloseDisplay(dpy); return NULL; }
    c->dpy = dpy; c->win = win; c->glc = glc;
    return c;
}

int wglMakeCurrent(void *hdc, void *ctx)
{
    WglContext *c = ctx;
    if (!c) {
        if (current) glXMakeCurrent(current->dpy, None, NULL);
        current = NULL;
        return 1;
    }
    Window win = hdc ? (Window)(uintptr_t)hdc : c->win;
    if (!glXMakeCurrent(c->dpy, win, c->glc)) {
        fprintf(stderr, "wglMakeCurrent: glXMakeCurrent failed for window 0x%lx\n", (unsigned long)win);
        return 0;
    }
    current = c;
    return 1;
}

int wglDeleteContext(void *ctx)
{
    WglContext *c = ctx;
    if (!c) return 0;
    if (current == c) { glXMakeCurrent(c->dpy, None, NULL); current = NULL; }
    glXDestroyContext(c->dpy, c->glc);
    XCloseDisplay(c->dpy);
    free(c);
    return 1;
}
