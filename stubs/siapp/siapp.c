/* Stand-in for the 3Dconnexion SpaceMouse library (siappdll). The "device" is a text file named by the
 * environment variable TERRASTEREO_SPACEMOUSE, one motion event "tx ty tz rx ry rz" (integers) a line.
 * Without that file there is no device. */
#include "siapp.h"
#include <ctype.h>
#include <errno.h>
#include <limits.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>

typedef struct SiHandle { FILE *f; struct SiHandle *next; } SiHandle;

static SiHandle *handles;   /* every open handle, closed by SiTerminate */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static FILE *open_device(void)
{
    const char *path = getenv("TERRASTEREO_SPACEMOUSE");
    return path && *path ? fopen(path, "r") : NULL;
}

int SiInitialize(void)
{
    FILE *f = open_device();
    if (!f) return SPW_ERROR;
    fclose(f);
    return SPW_NO_ERROR;
}

void SiOpenWinInit(SiOpenData *o, void *hwnd)
{
    if (o) o->hWnd = (int64_t)(intptr_t)hwnd;
}

void *SiOpen(char *app, int devId, SiTypeMask *mask, int mode, SiOpenData *o)
{
    FILE *f = open_device();
    SiHandle *h;
    if (!f) return NULL;
    if (!(h = malloc(sizeof *h))) { fclose(f); return NULL; }
    h->f = f;
    pthread_mutex_lock(&lock);
    h->next = handles;
    handles = h;
    pthread_mutex_unlock(&lock);
    return h;
}

void SiGetEventWinInit(SiGetEventData *d, uint32_t msg, uint64_t wParam, int64_t lParam)
{
    if (!d) return;
    d->msg = msg;
    d->wParam = wParam;
    d->lParam = lParam;
}

/* Six integers separated by blanks and nothing else: 1; blank line: 0; anything else: -1. */
static int parse_line(const char *s, int v[6])
{
    char *end;
    int i;
    while (isspace((unsigned char)*s)) s++;
    if (!*s) return 0;
    for (i = 0; i < 6; i++) {
        if (i && !isspace((unsigned char)*s)) return -1;
        errno = 0;
        long x = strtol(s, &end, 10);
        if (end == s || errno || x < INT_MIN || x > INT_MAX) return -1;
        v[i] = (int)x;
        s = end;
    }
    while (isspace((unsigned char)*s)) s++;
    return *s ? -1 : 1;
}

int SiGetEvent(void *h, int flags, SiGetEventData *d, SiSpwEvent *e)
{
    SiHandle *p;
    char *line = NULL;
    size_t cap = 0;
    int v[6], r = SI_NOT_EVENT;

    pthread_mutex_lock(&lock);
    for (p = handles; p && p != h; p = p->next) {}
    if (p && e) {
        while (getline(&line, &cap, p->f) != -1) {
            if (parse_line(line, v) == 1) {
                e->type = SI_MOTION_EVENT;
                for (int i = 0; i < 6; i++) e->mData[i] = v[i];
                r = SI_IS_EVENT;
                break;
            }
        }
        if (r == SI_NOT_EVENT) clearerr(p->f);   /* lines appended later are read by the next call */
    }
    pthread_mutex_unlock(&lock);
    free(line);
    return r;
}

int SiTerminate(void)
{
    pthread_mutex_lock(&lock);
    while (handles) {
        SiHandle *h = handles;
        handles = h->next;
        fclose(h->f);
        free(h);
    }
    pthread_mutex_unlock(&lock);
    return 0;
}
