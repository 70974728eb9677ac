/*
 * winapi.c - a stand-in for the Windows API calls the form makes (user32,
 * kernel32, msvfw32), for running it on Linux/X11 under Mono.
 *
 * Built by `make stubs` into bin/libwinapi.so:
 *   gcc -shared -fPIC -O2 -Wall -o bin/libwinapi.so stubs/winapi.c -lX11 -lpthread
 * The exe's config (src/App.config -> bin/SOLROLIN.exe.config) maps user32.dll,
 * kernel32.dll and msvfw32.dll to libwinapi.so.
 *
 * - PostMessage sends Mono's X11 driver the ClientMessage it reads as a posted
 *   message ("_SWF_PostMessageAtom", data.l = hwnd, msg, wParam, lParam), so it
 *   reaches the window's WndProc on the UI thread.
 * - FindWindow finds the top-level X window with the caption and returns its
 *   first child: under Mono that is the client window, the form's Handle.
 * - CreateEvent/SetEvent/WaitForSingleObject/CloseHandle are real events on pthreads.
 * - GetDC, ReleaseDC and DrawDibOpen only return non-zero values.
 */
#define _POSIX_C_SOURCE 200809L
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* ---- X11: one lazily opened display, every use under x_lock ---- */

static pthread_mutex_t x_lock = PTHREAD_MUTEX_INITIALIZER;
static Display *x_dpy;
static XErrorHandler x_prev_handler;

/* Errors on our display (e.g. a window that has gone) are ignored; others go
 * to the handler that was there before (Mono's). */
static int x_error(Display *d, XErrorEvent *e)
{
    if (d != x_dpy && x_prev_handler)
        return x_prev_handler(d, e);
    return 0;
}

/* Call with x_lock held. */
static Display *x_display(void)
{
    if (!x_dpy) {
        x_dpy = XOpenDisplay(NULL);
        if (x_dpy)
            x_prev_handler = XSetErrorHandler(x_error);
    }
    return x_dpy;
}

/* Non-zero when w's caption (WM_NAME or _NET_WM_NAME) equals title. */
static int x_has_title(Display *d, Window w, const char *title)
{
    char *name = NULL;
    int same = 0;
    if (XFetchName(d, w, &name) && name) {
        same = strcmp(name, title) == 0;
        XFree(name);
    }
    if (!same) {
        Atom type, net_name = XInternAtom(d, "_NET_WM_NAME", False);
        Atom utf8 = XInternAtom(d, "UTF8_STRING", False);
        int fmt;
        unsigned long n, after;
        unsigned char *p = NULL;
        if (XGetWindowProperty(d, w, net_name, 0, 1024, False, utf8, &type,
                               &fmt, &n, &after, &p) == Success && p) {
            same = type == utf8 && fmt == 8 && strlen(title) == n
                   && memcmp(p, title, n) == 0;
            XFree(p);
        }
    }
    return same;
}

/* Searches w's children down to depth levels for the captioned window and
 * returns that window's first child, or 0. */
static Window x_find(Display *d, Window w, const char *title, int depth)
{
    Window root, parent, *kids = NULL, found = 0;
    unsigned int n = 0, i;
    if (!XQueryTree(d, w, &root, &parent, &kids, &n))
        return 0;
    for (i = 0; i < n && !found; i++) {
        if (x_has_title(d, kids[i], title)) {
            Window *inner = NULL;
            unsigned int m = 0;
            if (XQueryTree(d, kids[i], &root, &parent, &inner, &m) && m > 0)
                found = inner[0];
            if (inner)
                XFree(inner);
        }
    }
    for (i = 0; i < n && !found && depth > 1; i++)
        found = x_find(d, kids[i], title, depth - 1);
    if (kids)
        XFree(kids);
    return found;
}

void *FindWindow(const char *cls, const char *title)
{
    Window found = 0;
    (void)cls;
    if (!title)
        return NULL;
    pthread_mutex_lock(&x_lock);
    Display *d = x_display();
    if (d)
        found = x_find(d, DefaultRootWindow(d), title, 3);
    pthread_mutex_unlock(&x_lock);
    return (void *)(uintptr_t)found;
}

int PostMessage(void *hwnd, int msg, int wParam, int lParam)
{
    int ok = 0;
    if (!hwnd)
        return 0;
    pthread_mutex_lock(&x_lock);
    Display *d = x_display();
    if (d) {
        XEvent ev;
        memset(&ev, 0, sizeof ev);
        ev.xclient.type = ClientMessage;
        ev.xclient.display = d;
        ev.xclient.window = (Window)(uintptr_t)hwnd;
        ev.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
        ev.xclient.format = 32;
        ev.xclient.data.l[0] = (long)(intptr_t)hwnd;
        ev.xclient.data.l[1] = msg;
        ev.xclient.data.l[2] = wParam;
        ev.xclient.data.l[3] = lParam;
        ok = XSendEvent(d, ev.xclient.window, False, NoEventMask, &ev) != 0;
        XFlush(d);
    }
    pthread_mutex_unlock(&x_lock);
    return ok;
}

void *GetDC(void *hwnd) { return hwnd ? hwnd : (void *)1; }
int ReleaseDC(void *hwnd, void *hdc) { (void)hwnd; (void)hdc; return 1; }
void *DrawDibOpen(void) { return (void *)1; }

unsigned int GetTickCount(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (unsigned int)((uint64_t)ts.tv_sec * 1000u + (uint64_t)ts.tv_nsec / 1000000u);
}

void OutputDebugString(const char *text)
{
    fprintf(stderr, "%s\n", text ? text : "");
}

/* ---- Events: a registry of the ones made here, so unknown handles are
 * recognised without being dereferenced ---- */

typedef struct event {
    pthread_mutex_t lock;
    pthread_cond_t cond;
    int manual, signalled;
    struct event *next;
} event;

static pthread_mutex_t ev_lock = PTHREAD_MUTEX_INITIALIZER;
static event *ev_list;

/* Call with ev_lock held. */
static event **ev_find(void *h)
{
    event **p;
    for (p = &ev_list; *p; p = &(*p)->next)
        if ((void *)*p == h)
            return p;
    return NULL;
}

void *CreateEvent(void *attr, int manualReset, int initialState, const char *name)
{
    event *e = calloc(1, sizeof *e);
    pthread_condattr_t ca;
    (void)attr;
    (void)name;
    if (!e)
        return NULL;
    pthread_mutex_init(&e->lock, NULL);
    pthread_condattr_init(&ca);
    pthread_condattr_setclock(&ca, CLOCK_MONOTONIC);
    pthread_cond_init(&e->cond, &ca);
    pthread_condattr_destroy(&ca);
    e->manual = manualReset != 0;
    e->signalled = initialState != 0;
    pthread_mutex_lock(&ev_lock);
    e->next = ev_list;
    ev_list = e;
    pthread_mutex_unlock(&ev_lock);
    return e;
}

int SetEvent(void *h)
{
    event *e;
    pthread_mutex_lock(&ev_lock);
    e = ev_find(h) ? (event *)h : NULL;
    pthread_mutex_unlock(&ev_lock);
    if (!e)
        return 0;
    pthread_mutex_lock(&e->lock);
    e->signalled = 1;
    pthread_cond_broadcast(&e->cond);
    pthread_mutex_unlock(&e->lock);
    return 1;
}

unsigned int WaitForSingleObject(void *h, unsigned int ms)
{
    struct timespec until;
    unsigned int rc = 0;
    event *e;
    pthread_mutex_lock(&ev_lock);
    e = ev_find(h) ? (event *)h : NULL;
    pthread_mutex_unlock(&ev_lock);
    if (!e)
        return 0xFFFFFFFFu;                         /* WAIT_FAILED */
    clock_gettime(CLOCK_MONOTONIC, &until);
    until.tv_sec += ms / 1000;
    until.tv_nsec += (long)(ms % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) {
        until.tv_sec++;
        until.tv_nsec -= 1000000000L;
    }
    pthread_mutex_lock(&e->lock);
    while (!e->signalled && rc == 0) {
        if (ms == 0xFFFFFFFFu)
            pthread_cond_wait(&e->cond, &e->lock);
        else if (pthread_cond_timedwait(&e->cond, &e->lock, &until) != 0 && !e->signalled)
            rc = 0x102;                             /* WAIT_TIMEOUT */
    }
    if (rc == 0 && !e->manual)
        e->signalled = 0;
    pthread_mutex_unlock(&e->lock);
    return rc;                                      /* 0 = WAIT_OBJECT_0 */
}

int CloseHandle(void *h)
{
    event **p, *e = NULL;
    pthread_mutex_lock(&ev_lock);
    if (h && (p = ev_find(h)) != NULL) {
        e = *p;
        *p = e->next;
    }
    pthread_mutex_unlock(&ev_lock);
    if (!e)
        return 0;
    pthread_cond_destroy(&e->cond);
    pthread_mutex_destroy(&e->lock);
    free(e);
    return 1;
}
