/* Plain CPU stand-in for TerraStereo's native point-cloud engine (pcv.dll): it does the work from its
   input: reads TerraScan projects (LAS 1.2 blocks), writes and loads the converted file, colours every
   point by channel and renders the views on the CPU. */
#define _POSIX_C_SOURCE 200809L
#define _FILE_OFFSET_BITS 64
#include <errno.h>
#include <float.h>
#include <math.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>
#include "pcv.h"

/* ---- Data ---- */

typedef struct {
    double x, y, z, t;          /* position, GPS time */
    uint16_t inten, psid;       /* intensity, point source id */
    uint8_t ret, cls, r, g, b;  /* return number, class, 8-bit colour */
} Pt;

typedef struct {
    char *prj;                  /* project file path (engine-owned, handed out by pcvGetProjectInfo) */
    Pt *p;
    int64_t n, blocks, fileBytes;
    double mn[3], mx[3];
    uint16_t maxI;
    double iLo, iHi;            /* 2% and 98% intensity percentiles */
    double tMin, tMax;
    int psMin, psMax, retMax;
    uint32_t *col;              /* base colour of each point (0x00RRGGBB) for colChan */
    float *aux;                 /* per point value finished at render time (shading, density, intensity) */
    uint32_t colChan;           /* channel that col/aux hold */
    double colFactor;           /* grid cell factor the surface shading was computed with */
} Project;

typedef struct { PcvTrajPos *p; uint32_t n; } Traj;

typedef struct { char *prj; int reconvert, load; } Job;

#define REC_SIZE 41
#define HDR_SIZE 32
static const char PCV_MAGIC[8] = { 'T', 'S', 'P', 'C', 'V', 'B', 'I', 'N' };
#define BASE_CHANNELS ((1ull << 0) | (1ull << 1) | (1ull << 5) | (1ull << 6) | (1ull << 7) | \
                       (1ull << 11) | (1ull << 12) | (1ull << 14) | (1ull << 30))

/* g_mx guards the state below; g_dataMx guards the loaded project while it is read or replaced.
   Lock order: g_mx before g_dataMx. */
static pthread_mutex_t g_mx = PTHREAD_MUTEX_INITIALIZER;
static pthread_mutex_t g_dataMx = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t g_cv = PTHREAD_COND_INITIALIZER;

static Project *g_prj;
static pthread_t g_thr;
static int g_busy, g_joinable, g_stop;
static int g_progress = -1;
static char g_text[256];
static char g_err[1024];
static int g_errPending, g_update;

static uint32_t g_chan;                 /* current channel (canonical id) */
static ClassificationMask256 g_mask;
static uint32_t g_classCol[256];
static int g_defaultsDone;
static int g_chanDirty;                 /* current channel waits to be computed */
static uint32_t g_createQ[64];
static int g_createCnt;
static uint64_t g_avail;
static double g_groundFactor = 1.0;     /* grid cell factor last asked for by a view */

static uint32_t *g_image;
static int g_imgW, g_imgH;
static ProjectionImageData **g_views;
static int g_viewCnt, g_activeView, g_cpuMode = 1;
static uint64_t g_memLimit;

static Traj *g_traj;
static int g_trajCnt;

/* ---- Small helpers ---- */

static double clampd(double v, double lo, double hi) { return v < lo ? lo : v > hi ? hi : v; }

static uint32_t rgb(double r, double g, double b)
{
    int R = (int)lround(clampd(r, 0, 255)), G = (int)lround(clampd(g, 0, 255)), B = (int)lround(clampd(b, 0, 255));
    return ((uint32_t)R << 16) | ((uint32_t)G << 8) | (uint32_t)B;
}
#define CR(c) ((double)(((c) >> 16) & 255))
#define CG(c) ((double)(((c) >> 8) & 255))
#define CB(c) ((double)((c) & 255))

static uint32_t grey(double v) { return rgb(v, v, v); }
static uint32_t scalec(uint32_t c, double f) { return rgb(CR(c) * f, CG(c) * f, CB(c) * f); }
static uint32_t mixc(uint32_t a, uint32_t b, double t)
{
    return rgb(CR(a) + (CR(b) - CR(a)) * t, CG(a) + (CG(b) - CG(a)) * t, CB(a) + (CB(b) - CB(a)) * t);
}

/* hue in degrees, s and v 0..1 */
static uint32_t hsv(double h, double s, double v)
{
    h = fmod(h, 360.0);
    if (h < 0) h += 360.0;
    double c = v * s, x = c * (1 - fabs(fmod(h / 60.0, 2) - 1)), m = v - c, r = 0, g = 0, b = 0;
    switch ((int)(h / 60.0)) {
    case 0: r = c; g = x; break;
    case 1: r = x; g = c; break;
    case 2: g = c; b = x; break;
    case 3: g = x; b = c; break;
    case 4: r = x; b = c; break;
    default: r = c; b = x; break;
    }
    return rgb((r + m) * 255, (g + m) * 255, (b + m) * 255);
}

/* blue (0) over cyan, green, yellow to red (1) */
static uint32_t ramp(double t) { return hsv(240.0 * (1.0 - clampd(t, 0, 1)), 1, 1); }

/* a distinct colour for a key (point source id, class) */
static uint32_t hashColor(uint32_t k)
{
    uint32_t h = (k + 0x9e3779b9u) * 2654435761u;
    h ^= h >> 15;
    h *= 2246822519u;
    h ^= h >> 13;
    return hsv((h % 3600) / 10.0, 0.55 + 0.45 * ((h >> 12) & 255) / 255.0, 0.65 + 0.35 * ((h >> 20) & 255) / 255.0);
}

static uint16_t rd16(const unsigned char *b) { return (uint16_t)(b[0] | (b[1] << 8)); }
static uint32_t rd32(const unsigned char *b)
{
    return (uint32_t)b[0] | ((uint32_t)b[1] << 8) | ((uint32_t)b[2] << 16) | ((uint32_t)b[3] << 24);
}
static uint64_t rd64(const unsigned char *b) { return (uint64_t)rd32(b) | ((uint64_t)rd32(b + 4) << 32); }
static double rdd(const unsigned char *b) { uint64_t u = rd64(b); double d; memcpy(&d, &u, 8); return d; }
static void wr16(unsigned char *b, uint16_t v) { b[0] = (unsigned char)v; b[1] = (unsigned char)(v >> 8); }
static void wr32(unsigned char *b, uint32_t v) { wr16(b, (uint16_t)v); wr16(b + 2, (uint16_t)(v >> 16)); }
static void wr64(unsigned char *b, uint64_t v) { wr32(b, (uint32_t)v); wr32(b + 4, (uint32_t)(v >> 32)); }
static void wrd(unsigned char *b, double d) { uint64_t u; memcpy(&u, &d, 8); wr64(b, u); }

static char *dupstr(const char *s)
{
    size_t l = strlen(s) + 1;
    char *d = malloc(l);
    if (d) memcpy(d, s, l);
    return d;
}

/* /a/b/p.prj -> /a/b/p.pcv */
static char *convertedPath(const char *prj)
{
    size_t l = strlen(prj);
    char *out = malloc(l + 5);
    if (!out) return NULL;
    memcpy(out, prj, l + 1);
    char *slash = strrchr(out, '/'), *dot = strrchr(out, '.');
    if (dot && (!slash || dot > slash)) strcpy(dot, ".pcv");
    else strcat(out, ".pcv");
    return out;
}

/* ---- Progress, errors, interruption (shared with the worker) ---- */

static void progressText(int pct, const char *fmt, ...)
{
    va_list ap;
    pthread_mutex_lock(&g_mx);
    g_progress = pct < 0 ? 0 : pct > 99 ? 99 : pct;
    va_start(ap, fmt);
    vsnprintf(g_text, sizeof g_text, fmt, ap);
    va_end(ap);
    pthread_mutex_unlock(&g_mx);
}

static void errorText(const char *fmt, ...)
{
    va_list ap;
    pthread_mutex_lock(&g_mx);
    va_start(ap, fmt);
    vsnprintf(g_err, sizeof g_err, fmt, ap);
    va_end(ap);
    g_errPending = 1;
    pthread_mutex_unlock(&g_mx);
}

/* Progress of a long loop: base..base+span percent; pg == NULL: silent, never interrupted. */
typedef struct { int base, span; } Prog;

static int stopRequested(void)
{
    pthread_mutex_lock(&g_mx);
    int s = g_stop;
    pthread_mutex_unlock(&g_mx);
    return s;
}

/* Reports the done fraction of a loop; returns 1 when the work must stop. */
static int report(const Prog *pg, double frac)
{
    if (!pg) return 0;
    pthread_mutex_lock(&g_mx);
    int s = g_stop;
    g_progress = pg->base + (int)(pg->span * clampd(frac, 0, 1));
    if (g_progress > 99) g_progress = 99;
    pthread_mutex_unlock(&g_mx);
    return s;
}

/* Called for every item of a loop; reports every 64k items. */
static int tick(const Prog *pg, int64_t i, int64_t n)
{
    if (!pg || (i & 0xFFFF)) return 0;
    return report(pg, n > 0 ? (double)i / (double)n : 0);
}

static void defaultsLocked(void)
{
    static const uint32_t known[13] = {
        0xA0A0A0, 0xDCDCDC, 0x96643C, 0x9BE67D, 0x46BE46, 0x146E1E, 0xE63228, 0xFF00FF,
        0xFFE600, 0x1E5AFF, 0x8C5AAA, 0x6E6E78, 0xFF9628
    };
    if (g_defaultsDone) return;
    for (int i = 0; i < 256; i++) g_classCol[i] = i < 13 ? known[i] : hashColor((uint32_t)i);
    memset(g_mask.visible, 1, sizeof g_mask.visible);
    g_defaultsDone = 1;
}

/* ---- Project file and LAS blocks ---- */

typedef struct { Pt *p; int64_t n, cap; } PtVec;

static int vecReserve(PtVec *v, int64_t more)
{
    if (v->n + more <= v->cap) return 0;
    int64_t cap = v->cap ? v->cap : 1024;
    while (cap < v->n + more) cap *= 2;
    Pt *p = realloc(v->p, (size_t)cap * sizeof(Pt));
    if (!p) return -1;
    v->p = p;
    v->cap = cap;
    return 0;
}

static void trimEnd(char *s)
{
    size_t l = strlen(s);
    while (l > 0 && (s[l - 1] == '\r' || s[l - 1] == '\n' || s[l - 1] == ' ' || s[l - 1] == '\t')) s[--l] = 0;
}

static char *joinPath(const char *dir, const char *name)
{
    if (name[0] == '/' || !dir[0]) return dupstr(name);
    size_t ld = strlen(dir), ln = strlen(name);
    char *o = malloc(ld + ln + 2);
    if (!o) return NULL;
    memcpy(o, dir, ld);
    if (dir[ld - 1] != '/') o[ld++] = '/';
    memcpy(o + ld, name, ln + 1);
    return o;
}

/* Reads the .prj: block paths (resolved) and the names as written. Returns the block count or -1. */
static int parsePrj(const char *prj, char ***paths, char ***names)
{
    FILE *f = fopen(prj, "r");
    if (!f) { errorText("Cannot read project file: %s", prj); return -1; }
    char *prjDir = dupstr(prj), *slash = strrchr(prjDir, '/');
    if (slash) *(slash == prjDir ? slash + 1 : slash) = 0;
    else strcpy(prjDir, ".");
    char *dir = NULL, *line = NULL, **nm = NULL;
    size_t lcap = 0;
    int cnt = 0, cap = 0;
    while (getline(&line, &lcap, f) >= 0) {
        trimEnd(line);
        if (line[0] == ' ' || line[0] == '\t' || !line[0]) continue;   /* block boundary lines */
        if (!strncmp(line, "Directory=", 10)) {
            char *d = line + 10;
            while (*d == ' ' || *d == '\t') d++;
            if (*d) { free(dir); dir = joinPath(prjDir, d); }
        } else if (!strncmp(line, "Block ", 6) || !strncmp(line, "Block\t", 6)) {
            char *b = line + 6;
            while (*b == ' ' || *b == '\t') b++;
            if (!*b) continue;
            if (cnt == cap) { cap = cap ? cap * 2 : 16; nm = realloc(nm, (size_t)cap * sizeof(char *)); }
            nm[cnt++] = dupstr(b);
        }
    }
    free(line);
    fclose(f);
    char **pa = malloc((size_t)(cnt ? cnt : 1) * sizeof(char *));
    for (int i = 0; i < cnt; i++) pa[i] = joinPath(dir ? dir : prjDir, nm[i]);
    free(dir);
    free(prjDir);
    *paths = pa;
    *names = nm;
    return cnt;
}

static void freeList(char **l, int n)
{
    for (int i = 0; l && i < n; i++) free(l[i]);
    free(l);
}

/* Appends the points of one LAS block (formats 0..3). */
static int readBlock(const char *path, PtVec *out, const Prog *pg)
{
    static const int minLen[4] = { 20, 28, 26, 34 };
    FILE *f = fopen(path, "rb");
    if (!f) {
        if (errno == ENOENT) errorText("Block file not found: %s", path);
        else errorText("Cannot open block file: %s", path);
        return -1;
    }
    unsigned char h[227];
    if (fread(h, 1, sizeof h, f) != sizeof h || memcmp(h, "LASF", 4)) {
        fclose(f);
        errorText("Not a LAS file: %s", path);
        return -1;
    }
    uint32_t off = rd32(h + 96), cnt = rd32(h + 107);
    int fmt = h[104];
    int len = rd16(h + 105);
    double sc[3], of[3];
    for (int k = 0; k < 3; k++) { sc[k] = rdd(h + 131 + 8 * k); of[k] = rdd(h + 155 + 8 * k); }
    if (fmt > 3) { fclose(f); errorText("Unsupported LAS point format %d: %s", fmt, path); return -1; }
    if (len < minLen[fmt]) { fclose(f); errorText("Bad LAS point record length %d: %s", len, path); return -1; }
    struct stat st;
    if (fstat(fileno(f), &st) || (uint64_t)st.st_size < (uint64_t)off + (uint64_t)cnt * (uint64_t)len) {
        fclose(f);
        errorText("LAS file is truncated: %s", path);
        return -1;
    }
    if (fseeko(f, (off_t)off, SEEK_SET) || vecReserve(out, cnt)) {
        fclose(f);
        errorText("Cannot read block file: %s", path);
        return -1;
    }
    uint16_t *col16 = (fmt >= 2) ? malloc((size_t)(cnt ? cnt : 1) * 3 * sizeof(uint16_t)) : NULL;
    unsigned char *buf = malloc((size_t)len * 4096);
    int64_t start = out->n;
    int wide = 0, rc = 0;
    for (uint32_t i = 0; i < cnt && rc == 0;) {
        uint32_t k = cnt - i < 4096 ? cnt - i : 4096;
        if (fread(buf, (size_t)len, k, f) != k) { errorText("Cannot read block file: %s", path); rc = -1; break; }
        for (uint32_t j = 0; j < k; j++) {
            const unsigned char *r = buf + (size_t)j * len;
            Pt *p = &out->p[out->n++];
            memset(p, 0, sizeof *p);
            p->x = (int32_t)rd32(r) * sc[0] + of[0];
            p->y = (int32_t)rd32(r + 4) * sc[1] + of[1];
            p->z = (int32_t)rd32(r + 8) * sc[2] + of[2];
            p->inten = rd16(r + 12);
            p->ret = r[14] & 7;
            p->cls = r[15] & 31;
            p->psid = rd16(r + 18);
            if (fmt == 1 || fmt == 3) p->t = rdd(r + 20);
            if (col16) {
                const unsigned char *c = r + (fmt == 2 ? 20 : 28);
                uint16_t *d = col16 + 3 * (size_t)(i + j);
                for (int q = 0; q < 3; q++) { d[q] = rd16(c + 2 * q); if (d[q] > 255) wide = 1; }
            }
        }
        i += k;
        if (report(pg, (double)i / cnt)) { errorText("Interrupted"); rc = -1; }
    }
    if (col16 && rc == 0)
        for (uint32_t i = 0; i < cnt; i++) {
            Pt *p = &out->p[start + i];
            uint16_t *d = col16 + 3 * (size_t)i;
            p->r = (uint8_t)(wide ? d[0] >> 8 : d[0]);
            p->g = (uint8_t)(wide ? d[1] >> 8 : d[1]);
            p->b = (uint8_t)(wide ? d[2] >> 8 : d[2]);
        }
    free(col16);
    free(buf);
    fclose(f);
    return rc;
}

/* Reads the project's blocks and writes the converted file (through a temporary, renamed at the end). */
static int convertProject(const char *prj, const char *outPath, int base, int span)
{
    char **paths = NULL, **names = NULL;
    int nb = parsePrj(prj, &paths, &names);
    if (nb < 0) return -1;
    if (nb == 0) { errorText("No blocks in project file: %s", prj); freeList(paths, 0); freeList(names, 0); return -1; }
    PtVec v = { NULL, 0, 0 };
    int rc = 0;
    for (int i = 0; i < nb && rc == 0; i++) {
        Prog pg = { base + span * 8 * i / (10 * nb), span * 8 / (10 * nb) };
        progressText(pg.base, "Reading block %d/%d: %s", i + 1, nb, names[i]);
        if (stopRequested()) { errorText("Interrupted"); rc = -1; break; }
        rc = readBlock(paths[i], &v, &pg);
    }
    freeList(paths, nb);
    freeList(names, nb);
    if (rc == 0) {
        progressText(base + span * 8 / 10, "Writing converted project");
        size_t tl = strlen(outPath) + 5;
        char *tmp = malloc(tl);
        snprintf(tmp, tl, "%s.tmp", outPath);
        FILE *f = fopen(tmp, "wb");
        unsigned char hdr[HDR_SIZE], *buf = malloc((size_t)REC_SIZE * 4096);
        memcpy(hdr, PCV_MAGIC, 8);
        wr32(hdr + 8, 1);
        wr32(hdr + 12, REC_SIZE);
        wr64(hdr + 16, (uint64_t)v.n);
        wr64(hdr + 24, (uint64_t)nb);
        if (!f || fwrite(hdr, 1, HDR_SIZE, f) != HDR_SIZE) rc = -2;
        Prog pg = { base + span * 8 / 10, span * 2 / 10 };
        for (int64_t i = 0; i < v.n && rc == 0;) {
            int64_t k = v.n - i < 4096 ? v.n - i : 4096;
            for (int64_t j = 0; j < k; j++) {
                const Pt *p = &v.p[i + j];
                unsigned char *r = buf + (size_t)j * REC_SIZE;
                wrd(r, p->x); wrd(r + 8, p->y); wrd(r + 16, p->z); wrd(r + 24, p->t);
                wr16(r + 32, p->inten); wr16(r + 34, p->psid);
                r[36] = p->ret; r[37] = p->cls; r[38] = p->r; r[39] = p->g; r[40] = p->b;
            }
            if (fwrite(buf, REC_SIZE, (size_t)k, f) != (size_t)k) rc = -2;
            i += k;
            if (report(&pg, (double)i / v.n)) rc = -3;
        }
        if (f && fclose(f) && rc == 0) rc = -2;
        if (rc == 0 && rename(tmp, outPath)) rc = -2;
        if (rc != 0) {
            unlink(tmp);
            if (rc == -3) errorText("Interrupted");
            else errorText("Cannot write converted file: %s", outPath);
            rc = -1;
        }
        free(buf);
        free(tmp);
    }
    free(v.p);
    return rc;
}

static void projectStats(Project *P)
{
    uint32_t *hist = calloc(65536, sizeof(uint32_t));
    for (int k = 0; k < 3; k++) { P->mn[k] = DBL_MAX; P->mx[k] = -DBL_MAX; }
    P->maxI = 0; P->tMin = DBL_MAX; P->tMax = -DBL_MAX; P->psMin = 65535; P->psMax = 0; P->retMax = 1;
    for (int64_t i = 0; i < P->n; i++) {
        const Pt *p = &P->p[i];
        double c[3] = { p->x, p->y, p->z };
        for (int k = 0; k < 3; k++) { if (c[k] < P->mn[k]) P->mn[k] = c[k]; if (c[k] > P->mx[k]) P->mx[k] = c[k]; }
        if (p->inten > P->maxI) P->maxI = p->inten;
        if (p->t < P->tMin) P->tMin = p->t;
        if (p->t > P->tMax) P->tMax = p->t;
        if (p->psid < P->psMin) P->psMin = p->psid;
        if (p->psid > P->psMax) P->psMax = p->psid;
        if (p->ret > P->retMax) P->retMax = p->ret;
        if (hist) hist[p->inten]++;
    }
    if (P->n == 0) {
        for (int k = 0; k < 3; k++) P->mn[k] = P->mx[k] = 0;
        P->tMin = P->tMax = 0; P->psMin = P->psMax = 0;
    }
    P->iLo = 0; P->iHi = P->maxI;
    if (hist && P->n > 0) {
        double lo = 0.02 * P->n, hi = 0.98 * P->n, cum = 0;
        int gotLo = 0;
        for (int v = 0; v < 65536; v++) {
            cum += hist[v];
            if (!gotLo && cum >= lo) { P->iLo = v; gotLo = 1; }
            if (cum >= hi) { P->iHi = v; break; }
        }
    }
    if (P->iHi <= P->iLo) P->iHi = P->iLo + 1;
    free(hist);
}

static void freeProject(Project *P)
{
    if (!P) return;
    free(P->prj); free(P->p); free(P->col); free(P->aux);
    free(P);
}

static Project *loadConverted(const char *prj, const char *path, int base, int span)
{
    FILE *f = fopen(path, "rb");
    unsigned char hdr[HDR_SIZE];
    if (!f) { errorText("Cannot read converted file: %s", path); return NULL; }
    if (fread(hdr, 1, HDR_SIZE, f) != HDR_SIZE || memcmp(hdr, PCV_MAGIC, 8) || rd32(hdr + 12) != REC_SIZE) {
        fclose(f);
        errorText("Not a converted project file: %s", path);
        return NULL;
    }
    Project *P = calloc(1, sizeof *P);
    P->n = (int64_t)rd64(hdr + 16);
    P->blocks = (int64_t)rd64(hdr + 24);
    P->prj = dupstr(prj);
    struct stat st;
    P->fileBytes = fstat(fileno(f), &st) ? 0 : (int64_t)st.st_size;
    if (P->n < 0 || P->n > (P->fileBytes - HDR_SIZE) / REC_SIZE) {
        fclose(f);
        freeProject(P);
        errorText("Converted file is truncated: %s", path);
        return NULL;
    }
    P->p = malloc((size_t)(P->n ? P->n : 1) * sizeof(Pt));
    unsigned char *buf = malloc((size_t)REC_SIZE * 4096);
    Prog pg = { base, span };
    int rc = (P->p && buf) ? 0 : -1;
    if (rc) errorText("Not enough memory for %lld points", (long long)P->n);
    for (int64_t i = 0; i < P->n && rc == 0;) {
        int64_t k = P->n - i < 4096 ? P->n - i : 4096;
        if (fread(buf, REC_SIZE, (size_t)k, f) != (size_t)k) { errorText("Cannot read converted file: %s", path); rc = -1; break; }
        for (int64_t j = 0; j < k; j++) {
            const unsigned char *r = buf + (size_t)j * REC_SIZE;
            Pt *p = &P->p[i + j];
            memset(p, 0, sizeof *p);
            p->x = rdd(r); p->y = rdd(r + 8); p->z = rdd(r + 16); p->t = rdd(r + 24);
            p->inten = rd16(r + 32); p->psid = rd16(r + 34);
            p->ret = r[36]; p->cls = r[37]; p->r = r[38]; p->g = r[39]; p->b = r[40];
        }
        i += k;
        if (report(&pg, (double)i / P->n)) { errorText("Interrupted"); rc = -1; }
    }
    free(buf);
    fclose(f);
    if (rc) { freeProject(P); return NULL; }
    projectStats(P);
    return P;
}

/* ---- Channels ---- */

static uint32_t canonChannel(uint32_t id)
{
    switch (id) {
    case 37: return 0;
    case 32: return 1;
    case 38: return 16;
    case 34: return 5;
    case 42: return 9;
    case 39: return 10;
    case 33: return 30;
    case 0: case 1: case 5: case 6: case 7: case 9: case 10: case 11: case 12: case 14: case 16: case 17:
    case 20: case 21: case 22: case 23: case 24: case 25: case 26: case 28: case 29: case 30: case 31:
    case 40: case 41: case 10001:
        return id;
    default: return 0;
    }
}

static int isSurface(uint32_t c) { return c == 9 || c == 10 || c == 16 || c == 25; }
static int isIntensity(uint32_t c) { return c == 0 || c == 5 || c == 12 || c == 25 || c == 30; }
static int usesClasses(uint32_t c) { return c == 7 || c == 12; }
static int isSpread(uint32_t c)
{
    return (c >= 20 && c <= 23) || c == 26 || c == 40 || c == 41;
}

static double stretchI(const Project *P, double i) { return clampd((i - P->iLo) / (P->iHi - P->iLo), 0, 1); }

/* A coarse x/y grid over the project: cell ~ 1 m or extent/256, times a detail factor. */
typedef struct {
    int nx, ny;
    double cell, x0, y0;
    int *cnt;
    float *zmin, *zmax, *zsum, *isum, *rs, *gs, *bs, *nrm;
} Grid;

static int gridCell(const Grid *g, double x, double y)
{
    int cx = (int)((x - g->x0) / g->cell), cy = (int)((y - g->y0) / g->cell);
    if (cx < 0) cx = 0;
    if (cx >= g->nx) cx = g->nx - 1;
    if (cy < 0) cy = 0;
    if (cy >= g->ny) cy = g->ny - 1;
    return cy * g->nx + cx;
}

static void gridFree(Grid *g)
{
    free(g->cnt); free(g->zmin); free(g->zmax); free(g->zsum); free(g->isum);
    free(g->rs); free(g->gs); free(g->bs); free(g->nrm);
    memset(g, 0, sizeof *g);
}

static int gridBuild(Grid *g, const Project *P, double factor, int normals)
{
    memset(g, 0, sizeof *g);
    double ex = P->mx[0] - P->mn[0], ey = P->mx[1] - P->mn[1], e = ex > ey ? ex : ey;
    g->cell = (e / 256.0 > 1.0 ? e / 256.0 : 1.0) * (factor > 0 ? factor : 1.0);
    if (g->cell * 1024.0 < e) g->cell = e / 1024.0;
    g->x0 = P->mn[0]; g->y0 = P->mn[1];
    g->nx = (int)(ex / g->cell) + 1; g->ny = (int)(ey / g->cell) + 1;
    size_t nc = (size_t)g->nx * g->ny;
    g->cnt = calloc(nc, sizeof(int));
    g->zmin = malloc(nc * sizeof(float)); g->zmax = malloc(nc * sizeof(float));
    g->zsum = calloc(nc, sizeof(float)); g->isum = calloc(nc, sizeof(float));
    g->rs = calloc(nc, sizeof(float)); g->gs = calloc(nc, sizeof(float)); g->bs = calloc(nc, sizeof(float));
    if (normals) g->nrm = calloc(nc * 3, sizeof(float));
    if (!g->cnt || !g->zmin || !g->zmax || !g->zsum || !g->isum || !g->rs || !g->gs || !g->bs || (normals && !g->nrm)) {
        gridFree(g);
        return -1;
    }
    for (size_t c = 0; c < nc; c++) { g->zmin[c] = FLT_MAX; g->zmax[c] = -FLT_MAX; }
    for (int64_t i = 0; i < P->n; i++) {
        const Pt *p = &P->p[i];
        int c = gridCell(g, p->x, p->y);
        float z = (float)(p->z - P->mn[2]);
        g->cnt[c]++;
        if (z < g->zmin[c]) g->zmin[c] = z;
        if (z > g->zmax[c]) g->zmax[c] = z;
        g->zsum[c] += z; g->isum[c] += p->inten;
        g->rs[c] += p->r; g->gs[c] += p->g; g->bs[c] += p->b;
    }
    if (normals) {
        /* mean height per cell; slopes from the neighbours that hold points (one-sided at holes) */
        for (int cy = 0; cy < g->ny; cy++)
            for (int cx = 0; cx < g->nx; cx++) {
                int c = cy * g->nx + cx;
                if (!g->cnt[c]) continue;
#define H(i) (g->zsum[i] / g->cnt[i])
                double h0 = H(c), d[2];
                for (int a = 0; a < 2; a++) {
                    int lo = a == 0 ? (cx > 0 ? c - 1 : -1) : (cy > 0 ? c - g->nx : -1);
                    int hi = a == 0 ? (cx < g->nx - 1 ? c + 1 : -1) : (cy < g->ny - 1 ? c + g->nx : -1);
                    int hasLo = lo >= 0 && g->cnt[lo], hasHi = hi >= 0 && g->cnt[hi];
                    if (hasLo && hasHi) d[a] = (H(hi) - H(lo)) / (2 * g->cell);
                    else if (hasHi) d[a] = (H(hi) - h0) / g->cell;
                    else if (hasLo) d[a] = (h0 - H(lo)) / g->cell;
                    else d[a] = 0;
                }
#undef H
                double l = sqrt(d[0] * d[0] + d[1] * d[1] + 1);
                g->nrm[3 * c] = (float)(-d[0] / l);
                g->nrm[3 * c + 1] = (float)(-d[1] / l);
                g->nrm[3 * c + 2] = (float)(1 / l);
            }
    }
    return 0;
}

/* Light from the north-west, 45 degrees up; aux = lambert term minus that of flat ground. */
static const double LIGHT[3] = { -0.5, 0.5, 0.70710678 };

static int surfaceAux(const Project *P, double factor, float *aux, const Prog *pg)
{
    Grid g;
    if (gridBuild(&g, P, factor, 1)) { errorText("Not enough memory for the surface grid"); return -1; }
    for (int64_t i = 0; i < P->n; i++) {
        const float *n = g.nrm + 3 * gridCell(&g, P->p[i].x, P->p[i].y);
        aux[i] = (float)(n[0] * LIGHT[0] + n[1] * LIGHT[1] + n[2] * LIGHT[2] - LIGHT[2]);
        if (tick(pg, i, P->n)) { gridFree(&g); errorText("Interrupted"); return -1; }
    }
    gridFree(&g);
    return 0;
}

/* Computes the base colours (and aux values) of a channel from the points. 0, or -1 (error set). */
static int computeChannel(const Project *P, uint32_t chan, const uint32_t *table, double factor,
                          uint32_t *col, float *aux, const Prog *pg)
{
    int64_t n = P->n;
    double tr = P->tMax - P->tMin, pr = P->psMax - P->psMin;
    if (isSurface(chan)) {
        for (int64_t i = 0; i < n; i++) {
            const Pt *p = &P->p[i];
            col[i] = chan == 10 ? rgb(p->r, p->g, p->b) : chan == 25 ? grey(255 * stretchI(P, p->inten)) : 0;
        }
        return surfaceAux(P, factor, aux, pg);
    }
    if (chan == 17 || chan == 24 || chan == 28 || chan == 29 || isSpread(chan)) {
        Grid g;
        if (gridBuild(&g, P, 1.0, chan == 29)) { errorText("Not enough memory for the channel grid"); return -1; }
        int maxCnt = 1;
        float maxSpread = 0;
        for (int c = 0; c < g.nx * g.ny; c++)
            if (g.cnt[c]) {
                if (g.cnt[c] > maxCnt) maxCnt = g.cnt[c];
                if (g.zmax[c] - g.zmin[c] > maxSpread) maxSpread = g.zmax[c] - g.zmin[c];
            }
        for (int64_t i = 0; i < n; i++) {
            int c = gridCell(&g, P->p[i].x, P->p[i].y);
            double k = g.cnt[c];
            aux[i] = 0;
            if (chan == 17) col[i] = grey(255 * stretchI(P, g.isum[c] / k));
            else if (chan == 24) col[i] = rgb(g.rs[c] / k, g.gs[c] / k, g.bs[c] / k);
            else if (chan == 28) { col[i] = 0; aux[i] = (float)(k / maxCnt); }
            else if (chan == 29) {
                const float *nv = g.nrm + 3 * c;
                col[i] = rgb((nv[0] + 1) / 2 * 255, (nv[1] + 1) / 2 * 255, (nv[2] + 1) / 2 * 255);
            } else col[i] = ramp(maxSpread > 0 ? (g.zmax[c] - g.zmin[c]) / maxSpread : 0);
            if (tick(pg, i, n)) { gridFree(&g); errorText("Interrupted"); return -1; }
        }
        gridFree(&g);
        return 0;
    }
    for (int64_t i = 0; i < n; i++) {
        const Pt *p = &P->p[i];
        uint32_t c = 0;
        aux[i] = 0;
        switch (chan) {
        case 1: c = rgb(p->r, p->g, p->b); break;
        case 5: c = grey(255 * stretchI(P, p->inten)); break;
        case 6: c = 0; break;                                   /* from the view at render time */
        case 7: c = table[p->cls]; break;
        case 11: c = ramp(pr > 0 ? (p->psid - P->psMin) / pr : 0); break;
        case 12: c = scalec(table[p->cls], 0.15 + 0.85 * stretchI(P, p->inten)); break;
        case 14: c = ramp(tr > 0 ? (p->t - P->tMin) / tr : 0); break;
        case 30: c = rgb(p->r, p->g, p->b); aux[i] = (float)stretchI(P, p->inten); break;
        case 31: c = hashColor(p->psid); break;
        case 10001: c = ramp(P->retMax > 1 ? ((p->ret ? p->ret : 1) - 1) / (double)(P->retMax - 1) : 0); break;
        default: c = grey(P->maxI ? 255.0 * p->inten / P->maxI : 0); break;   /* 0: black & white */
        }
        col[i] = c;
        if (tick(pg, i, n)) { errorText("Interrupted"); return -1; }
    }
    return 0;
}

/* Computes a channel for a project into fresh arrays; 0 and the arrays, or -1. */
static int computeArrays(const Project *P, uint32_t chan, const uint32_t *table, double factor,
                         uint32_t **colOut, float **auxOut, const Prog *pg)
{
    size_t n = (size_t)(P->n ? P->n : 1);
    uint32_t *col = malloc(n * sizeof(uint32_t));
    float *aux = malloc(n * sizeof(float));
    if (!col || !aux) { free(col); free(aux); errorText("Not enough memory for the channel"); return -1; }
    if (computeChannel(P, chan, table, factor, col, aux, pg)) { free(col); free(aux); return -1; }
    *colOut = col;
    *auxOut = aux;
    return 0;
}

/* ---- Worker ---- */

/* snapshot of the channel settings for a computation */
static void channelSettings(uint32_t *chan, uint32_t *table, double *factor)
{
    pthread_mutex_lock(&g_mx);
    defaultsLocked();
    *chan = g_chan;
    memcpy(table, g_classCol, sizeof g_classCol);
    *factor = g_groundFactor;
    pthread_mutex_unlock(&g_mx);
}

static void runProjectJob(const Job *job)
{
    char *out = convertedPath(job->prj);
    if (!out) return;
    int convert = job->reconvert || access(out, F_OK) != 0;
    int base = 0;
    if (convert) {
        if (convertProject(job->prj, out, 0, job->load ? 60 : 99)) { free(out); return; }
        base = 60;
    }
    if (job->load) {
        progressText(base, "Loading project");
        Project *P = loadConverted(job->prj, out, base, (99 - base) / 2);
        if (P) {
            uint32_t chan, table[256];
            double factor;
            pthread_mutex_lock(&g_mx);
            g_chanDirty = 0;             /* the load computes the current channel itself */
            pthread_mutex_unlock(&g_mx);
            channelSettings(&chan, table, &factor);
            int mid = base + (99 - base) / 2;
            Prog pg = { mid, 99 - mid };
            progressText(mid, "Computing channel");
            if (computeArrays(P, chan, table, factor, &P->col, &P->aux, &pg) == 0) {
                P->colChan = chan;
                P->colFactor = factor;
                pthread_mutex_lock(&g_mx);
                pthread_mutex_lock(&g_dataMx);
                Project *old = g_prj;
                g_prj = P;
                pthread_mutex_unlock(&g_dataMx);
                g_avail = BASE_CHANNELS;
                g_update = 1;
                pthread_mutex_unlock(&g_mx);
                freeProject(old);
            } else freeProject(P);
        }
    }
    free(out);
}

/* Computes a channel of the loaded project; install: make it the shown colours. */
static void runChannelJob(uint32_t id, int create)
{
    uint32_t chan, table[256];
    double factor;
    channelSettings(&chan, table, &factor);
    if (create) chan = canonChannel(id);
    pthread_mutex_lock(&g_mx);
    Project *P = g_prj;                 /* only this worker replaces the project */
    pthread_mutex_unlock(&g_mx);
    if (!P) return;
    Prog pg = { 0, 99 };
    if (create) progressText(0, "Creating channel %u", id);
    else progressText(0, "Computing channel");
    uint32_t *col;
    float *aux;
    if (computeArrays(P, chan, table, factor, &col, &aux, &pg)) return;
    pthread_mutex_lock(&g_mx);
    int install = !create || chan == g_chan;
    if (install) {
        pthread_mutex_lock(&g_dataMx);
        uint32_t *oc = P->col;
        float *oa = P->aux;
        P->col = col; P->aux = aux; P->colChan = chan; P->colFactor = factor;
        pthread_mutex_unlock(&g_dataMx);
        col = oc; aux = oa;
    }
    if (create && id < 64) g_avail |= 1ull << id;
    g_update = 1;
    pthread_mutex_unlock(&g_mx);
    free(col);
    free(aux);
}

static void *worker(void *arg)
{
    Job *job = arg;
    if (job) {
        runProjectJob(job);
        free(job->prj);
        free(job);
    }
    for (;;) {
        pthread_mutex_lock(&g_mx);
        if (g_stop) { g_createCnt = 0; g_chanDirty = 0; }
        uint32_t id = 0;
        int what = 0;
        if (g_createCnt > 0 && g_prj) { id = g_createQ[0]; memmove(g_createQ, g_createQ + 1, (size_t)--g_createCnt * sizeof(uint32_t)); what = 2; }
        else if (g_chanDirty && g_prj) { g_chanDirty = 0; what = 1; }
        if (!what) {
            g_createCnt = 0;
            g_chanDirty = 0;
            g_busy = 0;
            g_progress = -1;
            g_text[0] = 0;
            pthread_cond_broadcast(&g_cv);
            pthread_mutex_unlock(&g_mx);
            break;
        }
        pthread_mutex_unlock(&g_mx);
        runChannelJob(id, what == 2);
    }
    return NULL;
}

/* g_mx held. Starts the worker unless one is running: 0, -1 busy, -2 no thread. */
static int startWorkerLocked(Job *job)
{
    if (g_busy) return -1;
    if (g_joinable) { pthread_join(g_thr, NULL); g_joinable = 0; }   /* it has finished already */
    g_busy = 1;
    g_stop = 0;
    g_progress = 0;
    g_text[0] = 0;
    if (pthread_create(&g_thr, NULL, worker, job)) { g_busy = 0; g_progress = -1; return -2; }
    g_joinable = 1;
    return 0;
}

/* ---- Projects: exported ---- */

int pcvIsProjectConverted(char *prj)
{
    if (!prj) return 0;
    char *out = convertedPath(prj);
    int r = out && access(out, F_OK) == 0;
    free(out);
    return r;
}

int pcvConvertTerraScanProject(char *prj, uint64_t memLimit, uint32_t flags, _Bool reconvert, _Bool load)
{
    (void)flags;
    if (!prj) return -1;
    Job *job = calloc(1, sizeof *job);
    if (!job) return -1;
    job->prj = dupstr(prj);
    job->reconvert = reconvert;
    job->load = load;
    pthread_mutex_lock(&g_mx);
    defaultsLocked();
    if (memLimit) g_memLimit = memLimit;
    int r = startWorkerLocked(job);
    pthread_mutex_unlock(&g_mx);
    if (r) { free(job->prj); free(job); return -1; }
    return 0;
}

unsigned char pcvIsProjectLoaded(void)
{
    pthread_mutex_lock(&g_mx);
    int r = g_prj != NULL;
    pthread_mutex_unlock(&g_mx);
    return (unsigned char)r;
}

int pcvCalculateGetProgressStatus(void)
{
    pthread_mutex_lock(&g_mx);
    int r = g_busy ? (g_progress < 0 ? 0 : g_progress > 99 ? 99 : g_progress) : -1;
    pthread_mutex_unlock(&g_mx);
    return r;
}

void pcvCalculateGetProgressStatusDescription(char *buf)
{
    if (!buf) return;
    pthread_mutex_lock(&g_mx);
    if (g_busy) snprintf(buf, 256, "%s", g_text);
    else buf[0] = 0;
    pthread_mutex_unlock(&g_mx);
}

int pcvCalculateInterrupt(void)
{
    pthread_mutex_lock(&g_mx);
    if (g_busy) g_stop = 1;
    pthread_mutex_unlock(&g_mx);
    return 0;
}

unsigned char pcvGetError(char *buf)
{
    pthread_mutex_lock(&g_mx);
    int r = g_errPending;
    if (r) {
        if (buf) snprintf(buf, 1024, "%s", g_err);
        g_errPending = 0;
        g_err[0] = 0;
    }
    pthread_mutex_unlock(&g_mx);
    return (unsigned char)r;
}

int pcvUpdateRequested(void)
{
    pthread_mutex_lock(&g_mx);
    int r = g_update;
    g_update = 0;
    pthread_mutex_unlock(&g_mx);
    return r;
}

unsigned char pcvGetProjectInfo(char **name, int64_t *pointCnt, int64_t *blockCnt, int64_t *fileBytes,
                                int *xExtent, int *yExtent, int *zExtent)
{
    pthread_mutex_lock(&g_dataMx);
    const Project *P = g_prj;
    if (P) {
        if (name) *name = P->prj;
        if (pointCnt) *pointCnt = P->n;
        if (blockCnt) *blockCnt = P->blocks;
        if (fileBytes) *fileBytes = P->fileBytes;
        if (xExtent) *xExtent = (int)lround(P->mx[0] - P->mn[0]);
        if (yExtent) *yExtent = (int)lround(P->mx[1] - P->mn[1]);
        if (zExtent) *zExtent = (int)lround(P->mx[2] - P->mn[2]);
    }
    pthread_mutex_unlock(&g_dataMx);
    return P != NULL;
}

double pcvGetVolume(int kind)
{
    (void)kind;
    double v = 0;
    pthread_mutex_lock(&g_dataMx);
    if (g_prj) v = (g_prj->mx[0] - g_prj->mn[0]) * (g_prj->mx[1] - g_prj->mn[1]) * (g_prj->mx[2] - g_prj->mn[2]);
    pthread_mutex_unlock(&g_dataMx);
    return v;
}

double pcvGetPointDensityStatistics(int kind)
{
    (void)kind;
    double d = 0;
    pthread_mutex_lock(&g_dataMx);
    if (g_prj) {
        double a = (g_prj->mx[0] - g_prj->mn[0]) * (g_prj->mx[1] - g_prj->mn[1]);
        if (a > 0) d = g_prj->n / a;
    }
    pthread_mutex_unlock(&g_dataMx);
    return d;
}

/* ---- Channels: exported ---- */

int pcvSetProjectChannel(uint32_t id, ClassificationMask256 *mask)
{
    pthread_mutex_lock(&g_mx);
    defaultsLocked();
    if (mask) g_mask = *mask;
    g_chan = canonChannel(id);
    if (g_prj || g_busy) {              /* a running load computes the current channel itself */
        g_chanDirty = 1;
        if (!g_busy) startWorkerLocked(NULL);
    } else g_update = 1;
    pthread_mutex_unlock(&g_mx);
    return 0;
}

int pcvCreateProjectChannel(char *prj, uint32_t id, ClassificationMask256 *mask)
{
    (void)mask;                         /* the mask hides classes at render time only */
    pthread_mutex_lock(&g_mx);
    defaultsLocked();
    if (!g_prj && !g_busy) {
        g_errPending = 1;
        snprintf(g_err, sizeof g_err, "Project not loaded: %s", prj ? prj : "");
    } else if (g_createCnt < 64) {
        g_createQ[g_createCnt++] = id;
        if (!g_busy) startWorkerLocked(NULL);
    }
    pthread_mutex_unlock(&g_mx);
    return 0;
}

void pcvGetAvailableChannels(uint64_t *bits)
{
    if (!bits) return;
    pthread_mutex_lock(&g_mx);
    *bits = g_prj ? g_avail : 0;
    pthread_mutex_unlock(&g_mx);
}

void pcvSetColorTable(uint32_t *table, uint32_t *count)
{
    if (!table || !count) return;
    uint32_t n = *count > 256 ? 256 : *count;
    pthread_mutex_lock(&g_mx);
    defaultsLocked();
    for (uint32_t i = 0; i < n; i++) g_classCol[i] = table[i] & 0xFFFFFF;
    if (g_prj && usesClasses(g_chan)) {
        g_chanDirty = 1;
        if (!g_busy) startWorkerLocked(NULL);
    }
    g_update = 1;
    pthread_mutex_unlock(&g_mx);
}

/* ---- Views ---- */

typedef struct {
    double c[3], r[9];
    int persp;
    double f, cx, cy;           /* zoom (perspective) or scale (parallel); image centre */
} Cam;

static void camInit(Cam *k, const ProjectionImageData *v, double shift)
{
    for (int i = 0; i < 9; i++) k->r[i] = v->rotMatrix[i];
    double p[3] = { v->camPos.x, v->camPos.y, v->camPos.z };
    for (int j = 0; j < 3; j++) k->c[j] = p[j] + k->r[j] * shift;
    k->persp = v->perspective != 0;
    int m = v->iSize < v->jSize ? v->iSize : v->jSize;
    k->f = k->persp ? (v->zoom > 0 ? v->zoom : m) : (v->scale > 0 ? v->scale : 1);
    k->cx = v->iSize / 2.0;
    k->cy = v->jSize / 2.0;
}

/* 1 when the point lands in front of the camera (perspective) / always (parallel) */
static int camProject(const Cam *k, double x, double y, double z, double *sx, double *sy, double *dep)
{
    double d[3] = { x - k->c[0], y - k->c[1], z - k->c[2] };
    double xc = d[0] * k->r[0] + d[1] * k->r[1] + d[2] * k->r[2];
    double yc = d[0] * k->r[3] + d[1] * k->r[4] + d[2] * k->r[5];
    double dz = -(d[0] * k->r[6] + d[1] * k->r[7] + d[2] * k->r[8]);
    *dep = dz;
    if (k->persp) {
        if (dz <= 0.01) return 0;
        *sx = k->cx + k->f * xc / dz;
        *sy = k->cy - k->f * yc / dz;
    } else {
        *sx = k->cx + k->f * xc;
        *sy = k->cy - k->f * yc;
    }
    return 1;
}

typedef struct {
    unsigned char mask[256];
    double zlo, zhi, strength, density, ratio, low, gamma, contrast, hz;
    int highlight;
} RParams;

/* display parameters of a view (no project access; takes g_mx briefly) */
static void viewParams(const ProjectionImageData *v, RParams *rp)
{
    pthread_mutex_lock(&g_mx);
    defaultsLocked();
    memcpy(rp->mask, g_mask.visible, 256);
    g_groundFactor = v->groundLevel > 0 ? v->groundLevel : 1.0;
    pthread_mutex_unlock(&g_mx);
    rp->zlo = v->startElevation;
    rp->zhi = v->endElevation;
    rp->strength = v->groundGradientContrast != 0 ? v->groundGradientContrast : 1.0;
    rp->density = v->density != 0 ? v->density : 1.0;
    rp->ratio = clampd(v->rgbIntensityRatio, 0, 1);
    rp->low = clampd(v->intensityLowLimit, -1, 1);
    rp->gamma = v->gammaIntensity > 0 ? v->gammaIntensity : 1.0;
    rp->contrast = v->contrast == 1 ? 1.35 : v->contrast >= 2 ? 1.8 : 1.0;
    rp->highlight = v->elevationHighlight != 0;
    rp->hz = v->elevationHighlight;
}

/* g_dataMx held: the view's elevation range falls back to the project's; surface shading follows the
   view's detail factor. */
static void viewProject(Project *P, const ProjectionImageData *v, RParams *rp)
{
    if (!(rp->zhi > rp->zlo)) { rp->zlo = P->mn[2]; rp->zhi = P->mx[2]; }
    if (rp->zhi <= rp->zlo) rp->zhi = rp->zlo + 1;
    double f = v->groundLevel > 0 ? v->groundLevel : 1.0;
    if (isSurface(P->colChan) && P->aux && f != P->colFactor && surfaceAux(P, f, P->aux, NULL) == 0)
        P->colFactor = f;
}

static double shade(double aux, double strength) { return clampd(0.7 + 1.5 * strength * aux, 0.05, 1.0); }

static double adjust(double c, const RParams *rp)
{
    double v = clampd(c / 255.0 + rp->low, 0, 1);
    if (rp->gamma != 1.0) v = pow(v, 1.0 / rp->gamma);
    return v * 255.0;
}

/* the colour a point shows in a view (0x00RRGGBB) */
static uint32_t pointColor(const Project *P, int64_t i, const RParams *rp)
{
    const Pt *p = &P->p[i];
    uint32_t b = P->col[i], c;
    double a = P->aux[i], t = (p->z - rp->zlo) / (rp->zhi - rp->zlo);
    switch (P->colChan) {
    case 6: c = ramp(t); break;
    case 9: c = scalec(ramp(t), shade(a, rp->strength)); break;
    case 10: c = scalec(b, shade(a, rp->strength)); break;
    case 16: c = grey(255 * shade(a, rp->strength)); break;
    case 25: c = scalec(b, shade(a, rp->strength)); break;
    case 28: c = ramp(a * rp->density); break;
    case 30: c = mixc(b, scalec(b, a), rp->ratio); break;
    default: c = b; break;
    }
    if (isIntensity(P->colChan) && (rp->low != 0 || rp->gamma != 1.0))
        c = rgb(adjust(CR(c), rp), adjust(CG(c), rp), adjust(CB(c), rp));
    if (rp->contrast != 1.0)
        c = rgb((CR(c) - 128) * rp->contrast + 128, (CG(c) - 128) * rp->contrast + 128, (CB(c) - 128) * rp->contrast + 128);
    if (rp->highlight && fabs(p->z - rp->hz) <= 0.5) c = mixc(c, 0xFFFFFF, 0.7);
    return c;
}

static void renderEye(const Project *P, const ProjectionImageData *v, const RParams *rp, const Cam *k,
                      uint32_t *img, float *zb, int *idx)
{
    int W = v->iSize, H = v->jSize;
    size_t np = (size_t)W * H;
    for (size_t o = 0; o < np; o++) { img[o] = 0xFF000000u; zb[o] = FLT_MAX; if (idx) idx[o] = -1; }
    if (!P) return;
    int s = (int)lround(v->pointSize);
    if (s < 1) s = 1;
    int lo = (s - 1) / 2, step = v->renderQuality == 2 ? 4 : 1;
    for (int64_t i = 0; i < P->n; i += step) {
        const Pt *p = &P->p[i];
        double sx, sy, d;
        if (!rp->mask[p->cls] || !camProject(k, p->x, p->y, p->z, &sx, &sy, &d)) continue;
        if ((v->frontClip > 0 && d < v->frontClip) || (v->backClip > 0 && d > v->backClip)) continue;
        if (sx < -s || sy < -s || sx >= W + s || sy >= H + s) continue;
        int x0 = (int)floor(sx) - lo, y0 = (int)floor(sy) - lo;
        float df = (float)d;
        uint32_t c = 0;
        int have = 0;
        for (int y = y0 < 0 ? 0 : y0; y < y0 + s && y < H; y++)
            for (int x = x0 < 0 ? 0 : x0; x < x0 + s && x < W; x++) {
                size_t o = (size_t)y * W + x;
                if (df >= zb[o]) continue;
                if (!have) { c = 0xFF000000u | pointColor(P, i, rp); have = 1; }
                zb[o] = df;
                img[o] = c;
                if (idx) idx[o] = i > INT32_MAX ? INT32_MAX : (int)i;
            }
    }
}

uint32_t *pcvInit(int iSize, int jSize, uint64_t mem, _Bool cpu, char *exeDir)
{
    (void)exeDir;
    if (iSize < 1) iSize = 1;
    if (jSize < 1) jSize = 1;
    pthread_mutex_lock(&g_mx);
    defaultsLocked();
    if (mem) g_memLimit = mem;
    g_cpuMode = cpu;
    if (!g_image || g_imgW != iSize || g_imgH != jSize) {
        uint32_t *img = realloc(g_image, (size_t)iSize * jSize * sizeof(uint32_t));
        if (img) { g_image = img; g_imgW = iSize; g_imgH = jSize; }
    }
    if (g_image)
        for (size_t o = 0; o < (size_t)g_imgW * g_imgH; o++) g_image[o] = 0xFF000000u;
    uint32_t *r = g_image;
    pthread_mutex_unlock(&g_mx);
    return r;
}

int pcvFree(void)
{
    pthread_mutex_lock(&g_mx);
    if (g_busy) g_stop = 1;
    while (g_busy) pthread_cond_wait(&g_cv, &g_mx);
    if (g_joinable) { pthread_join(g_thr, NULL); g_joinable = 0; }
    pthread_mutex_lock(&g_dataMx);
    freeProject(g_prj);
    g_prj = NULL;
    pthread_mutex_unlock(&g_dataMx);
    free(g_image); g_image = NULL; g_imgW = g_imgH = 0;
    free(g_views); g_views = NULL; g_viewCnt = 0;
    for (int i = 0; i < g_trajCnt; i++) free(g_traj[i].p);
    free(g_traj); g_traj = NULL; g_trajCnt = 0;
    g_avail = 0; g_createCnt = 0; g_chanDirty = 0; g_update = 0; g_stop = 0;
    g_progress = -1; g_text[0] = 0;
    g_defaultsDone = 0; g_chan = 0;
    pthread_mutex_unlock(&g_mx);
    return 0;
}

void pcvSetMultiWindow(int n, ProjectionImageData **views)
{
    pthread_mutex_lock(&g_mx);
    free(g_views);
    g_views = NULL;
    g_viewCnt = 0;
    if (n > 0 && views && (g_views = malloc((size_t)n * sizeof *g_views))) {
        memcpy(g_views, views, (size_t)n * sizeof *g_views);
        g_viewCnt = n;
    }
    pthread_mutex_unlock(&g_mx);
}

void pcvSetActiveViewId(int id) { pthread_mutex_lock(&g_mx); g_activeView = id; pthread_mutex_unlock(&g_mx); }
void pcvSetMouseMove(void) {}
void pcvSetCpuMode(_Bool cpu) { pthread_mutex_lock(&g_mx); g_cpuMode = cpu; pthread_mutex_unlock(&g_mx); }
void pcvSetCpuMemoryUsageLimit(uint64_t limit) { pthread_mutex_lock(&g_mx); g_memLimit = limit; pthread_mutex_unlock(&g_mx); }

int pcvDebug(void)
{
    pthread_mutex_lock(&g_dataMx);
    long long n = g_prj ? (long long)g_prj->n : 0;
    pthread_mutex_unlock(&g_dataMx);
    fprintf(stderr, "pcv: %lld points loaded\n", n);
    return 0;
}

int pcvSetView(ProjectionImageData *v)
{
    if (!v || !v->image || v->iSize < 1 || v->jSize < 1) return -1;
    size_t np = (size_t)v->iSize * v->jSize;
    RParams rp;
    viewParams(v, &rp);
    float *zl = v->depth ? v->depth : malloc(np * sizeof(float));
    int stereo = v->stereo && v->imageRight;
    float *zr = stereo ? malloc(np * sizeof(float)) : NULL;
    if (!zl || (stereo && !zr)) {
        if (zl != v->depth) free(zl);
        free(zr);
        return -1;
    }
    pthread_mutex_lock(&g_dataMx);
    Project *P = g_prj;
    if (P) viewProject(P, v, &rp);
    Cam k;
    double e = stereo ? v->eyeDistance / 2.0 : 0.0;
    camInit(&k, v, -e);
    renderEye(P, v, &rp, &k, v->image, zl, v->pointIndex);
    if (stereo) {
        camInit(&k, v, e);
        renderEye(P, v, &rp, &k, v->imageRight, zr, NULL);
    }
    pthread_mutex_unlock(&g_dataMx);
    if (zl != v->depth) free(zl);
    free(zr);
    return 0;
}

int pcvSetViewAsync(ProjectionImageData *v) { return pcvSetView(v); }
int pcvSetViewWaitIdle(ProjectionImageData *v) { (void)v; return 0; }

void pcvFitView(ProjectionImageData *v)
{
    if (!v) return;
    pthread_mutex_lock(&g_dataMx);
    if (g_prj) {
        const Project *P = g_prj;
        double c[3], r = 0;
        for (int k = 0; k < 3; k++) {
            c[k] = (P->mn[k] + P->mx[k]) / 2;
            r += (P->mx[k] - P->mn[k]) * (P->mx[k] - P->mn[k]);
        }
        r = sqrt(r) / 2;
        if (r < 1e-6) r = 1.0;          /* a single point: frame one metre around it */
        double m = v->iSize < v->jSize ? v->iSize : v->jSize, dist;
        if (m < 1) m = 1;
        if (v->perspective) {
            if (v->zoom <= 0) v->zoom = (float)m;
            dist = r * v->zoom / (0.5 * m) * 1.05 + r * 0.1;
        } else {
            v->scale = (float)(0.95 * m / (2 * r));
            dist = 2 * r;
        }
        v->camPos.x = c[0] + v->rotMatrix[6] * dist;
        v->camPos.y = c[1] + v->rotMatrix[7] * dist;
        v->camPos.z = c[2] + v->rotMatrix[8] * dist;
        v->frontClip = 0;
        v->backClip = 0;
    }
    pthread_mutex_unlock(&g_dataMx);
}

void pcvSetDefaultView(ProjectionImageData *v)
{
    if (!v) return;
    for (int i = 0; i < 9; i++) v->rotMatrix[i] = (i % 4 == 0) ? 1.0 : 0.0;
    pcvFitView(v);
}

void pcvResetStereo(ProjectionImageData *v)
{
    if (!v) return;
    pthread_mutex_lock(&g_dataMx);
    double d = 0;
    if (g_prj) {
        double dx = v->camPos.x - (g_prj->mn[0] + g_prj->mx[0]) / 2, dy = v->camPos.y - (g_prj->mn[1] + g_prj->mx[1]) / 2,
               dz = v->camPos.z - (g_prj->mn[2] + g_prj->mx[2]) / 2;
        d = sqrt(dx * dx + dy * dy + dz * dz) / 30.0;
    }
    pthread_mutex_unlock(&g_dataMx);
    v->eyeDistance = (float)d;
}

/* nearest-depth point among the pixels (x0..x1, y0..y1) within radius rad of (cx, cy) */
static unsigned char findIn(ProjectionImageData *v, SnapMouse *s, int x0, int x1, int y0, int y1, double rad)
{
    if (!v || !s) return 0;
    s->found = 0;
    if (!v->pointIndex || !v->depth) return 0;
    RParams rp;
    viewParams(v, &rp);
    pthread_mutex_lock(&g_dataMx);
    Project *P = g_prj;
    int64_t best = -1;
    float bd = FLT_MAX;
    double bdist = DBL_MAX;
    if (P) {
        if (x0 < 0) x0 = 0;
        if (y0 < 0) y0 = 0;
        if (x1 >= v->iSize) x1 = v->iSize - 1;
        if (y1 >= v->jSize) y1 = v->jSize - 1;
        for (int y = y0; y <= y1; y++)
            for (int x = x0; x <= x1; x++) {
                double dist = (double)(x - s->x) * (x - s->x) + (double)(y - s->y) * (y - s->y);
                if (rad > 0 && dist > rad * rad) continue;
                size_t o = (size_t)y * v->iSize + x;
                int pi = v->pointIndex[o];
                if (pi < 0 || pi >= P->n) continue;
                if (v->depth[o] < bd || (v->depth[o] == bd && dist < bdist)) { bd = v->depth[o]; bdist = dist; best = pi; }
            }
    }
    if (best >= 0) {
        viewProject(P, v, &rp);
        s->point.x = P->p[best].x;
        s->point.y = P->p[best].y;
        s->point.z = P->p[best].z;
        s->color = pointColor(P, best, &rp);
        s->depth = bd;
        s->found = 1;
    }
    pthread_mutex_unlock(&g_dataMx);
    return best >= 0;
}

unsigned char pcvFindPoint(ProjectionImageData *v, SnapMouse *s)
{
    if (!v || !s) return 0;
    double r = v->pointSize > 4 ? v->pointSize : 4;
    int ri = (int)ceil(r);
    return findIn(v, s, s->x - ri, s->x + ri, s->y - ri, s->y + ri, r);
}

unsigned char pcvFindPointBelow(ProjectionImageData *v, SnapMouse *s)
{
    if (!v || !s) return 0;
    return findIn(v, s, s->x - 4, s->x + 4, s->y, v->jSize - 1, 0);
}

int pcvCalculateProjection(int *xl, int *xr, int *y, float *depth, float *pixelsPerMetre, Point3Dd *p,
                           ProjectionImageData *v)
{
    if (!p || !v) return 0;
    Cam k;
    double sx, sy, d, sl, sr, dummy, dd;
    camInit(&k, v, 0);
    int ok = camProject(&k, p->x, p->y, p->z, &sx, &sy, &d);
    sl = sr = sx;
    if (ok && v->stereo) {
        camInit(&k, v, -v->eyeDistance / 2.0);
        if (!camProject(&k, p->x, p->y, p->z, &sl, &dummy, &dd)) sl = sx;
        camInit(&k, v, v->eyeDistance / 2.0);
        if (!camProject(&k, p->x, p->y, p->z, &sr, &dummy, &dd)) sr = sx;
    }
#define PIX(a) ((int)clampd(floor(a), -2e9, 2e9))
    if (ok) {
        if (xl) *xl = PIX(sl);
        if (xr) *xr = PIX(sr);
        if (y) *y = PIX(sy);
        if (pixelsPerMetre) *pixelsPerMetre = (float)(k.persp ? k.f / d : k.f);
    }
#undef PIX
    if (depth) *depth = (float)d;
    return ok;
}

int pcvCalculateInverseProjection(ProjectionImageData *v, SnapMouse *s)
{
    if (!v || !s) return 0;
    Cam k;
    camInit(&k, v, 0);
    double d = s->depth, px = s->x + 0.5 - k.cx, py = k.cy - (s->y + 0.5);   /* pixel centre */
    double xc = k.persp ? px * d / k.f : px / k.f, yc = k.persp ? py * d / k.f : py / k.f;
    double w[3];
    for (int j = 0; j < 3; j++) w[j] = k.c[j] + xc * k.r[j] + yc * k.r[3 + j] - d * k.r[6 + j];
    s->point.x = w[0];
    s->point.y = w[1];
    s->point.z = w[2];
    return 1;
}

/* ---- Plane fitting ---- */

/* eigenvalues (diagonal of a) and eigenvectors (columns of e) of a symmetric 3x3 matrix, cyclic Jacobi */
static void jacobi3(double a[3][3], double e[3][3])
{
    for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++) e[i][j] = i == j;
    for (int sweep = 0; sweep < 50; sweep++) {
        double off = fabs(a[0][1]) + fabs(a[0][2]) + fabs(a[1][2]);
        if (off < 1e-15) break;
        for (int p = 0; p < 2; p++)
            for (int q = p + 1; q < 3; q++) {
                if (fabs(a[p][q]) < 1e-300) continue;
                double th = (a[q][q] - a[p][p]) / (2 * a[p][q]);
                double t = (th >= 0 ? 1 : -1) / (fabs(th) + sqrt(th * th + 1));
                double c = 1 / sqrt(t * t + 1), s = t * c;
                for (int k = 0; k < 3; k++) {       /* a = J^T a J */
                    double akp = a[k][p], akq = a[k][q];
                    a[k][p] = c * akp - s * akq;
                    a[k][q] = s * akp + c * akq;
                }
                for (int k = 0; k < 3; k++) {
                    double apk = a[p][k], aqk = a[q][k];
                    a[p][k] = c * apk - s * aqk;
                    a[q][k] = s * apk + c * aqk;
                }
                for (int k = 0; k < 3; k++) {
                    double ekp = e[k][p], ekq = e[k][q];
                    e[k][p] = c * ekp - s * ekq;
                    e[k][q] = s * ekp + c * ekq;
                }
            }
    }
}

uint32_t pcvFitPlane(Point3Dd *centre, Point3Dd *normalOut, Point3Dd *centroidOut, uint32_t maxPts, float radius)
{
    if (!centre) return 0;
    pthread_mutex_lock(&g_dataMx);
    const Project *P = g_prj;
    uint32_t cnt = 0;
    double s[3] = { 0, 0, 0 }, ss[3][3] = { { 0 } }, r2 = (double)radius * radius;
    /* sums relative to the centre keep the precision of projected coordinates */
    for (int64_t i = 0; P && i < P->n && cnt < maxPts; i++) {
        double d[3] = { P->p[i].x - centre->x, P->p[i].y - centre->y, P->p[i].z - centre->z };
        if (d[0] * d[0] + d[1] * d[1] + d[2] * d[2] > r2) continue;
        cnt++;
        for (int a = 0; a < 3; a++) {
            s[a] += d[a];
            for (int b = 0; b < 3; b++) ss[a][b] += d[a] * d[b];
        }
    }
    pthread_mutex_unlock(&g_dataMx);
    if (cnt < 3) return 0;                      /* no plane through fewer than three points */
    double m[3], cov[3][3], e[3][3];
    for (int a = 0; a < 3; a++) m[a] = s[a] / cnt;
    for (int a = 0; a < 3; a++)
        for (int b = 0; b < 3; b++) cov[a][b] = ss[a][b] / cnt - m[a] * m[b];
    jacobi3(cov, e);
    int k = 0;
    for (int i = 1; i < 3; i++) if (cov[i][i] < cov[k][k]) k = i;
    double n[3] = { e[0][k], e[1][k], e[2][k] }, l = sqrt(n[0] * n[0] + n[1] * n[1] + n[2] * n[2]);
    double sg = (n[2] < 0 || (n[2] == 0 && (n[1] < 0 || (n[1] == 0 && n[0] < 0)))) ? -1 : 1;
    if (normalOut) { normalOut->x = sg * n[0] / l; normalOut->y = sg * n[1] / l; normalOut->z = sg * n[2] / l; }
    if (centroidOut) { centroidOut->x = centre->x + m[0]; centroidOut->y = centre->y + m[1]; centroidOut->z = centre->z + m[2]; }
    return cnt;
}

uint32_t pcvFitCrossPlane(Point3Dd *a, Point3Dd *b, Point3Dd *normalOut, uint32_t *cntOut, uint32_t maxPts, int flags,
                          float width)
{
    (void)flags;
    if (!a || !b) return 0;
    double ux = b->x - a->x, uy = b->y - a->y, L2 = ux * ux + uy * uy, w2 = (double)width * width;
    double sx = 0, sy = 0, sxx = 0, syy = 0, sxy = 0;
    uint32_t cnt = 0;
    pthread_mutex_lock(&g_dataMx);
    const Project *P = g_prj;
    for (int64_t i = 0; P && i < P->n && cnt < maxPts; i++) {
        double px = P->p[i].x - a->x, py = P->p[i].y - a->y;
        double t = L2 > 0 ? clampd((px * ux + py * uy) / L2, 0, 1) : 0;
        double dx = px - t * ux, dy = py - t * uy;
        if (dx * dx + dy * dy > w2) continue;
        cnt++;
        sx += px; sy += py; sxx += px * px; syy += py * py; sxy += px * py;
    }
    pthread_mutex_unlock(&g_dataMx);
    if (cntOut) *cntOut = cnt;
    if (cnt >= 2 && normalOut) {
        double mx = sx / cnt, my = sy / cnt;
        double cxx = sxx / cnt - mx * mx, cyy = syy / cnt - my * my, cxy = sxy / cnt - mx * my;
        double th = 0.5 * atan2(2 * cxy, cxx - cyy);    /* principal direction in x/y */
        if (cxx + cyy <= 1e-12) th = atan2(uy, ux);     /* all on one spot: follow the segment */
        normalOut->x = -sin(th);
        normalOut->y = cos(th);
        normalOut->z = 0;
    }
    return cnt;
}

/* ---- Trajectories ---- */

unsigned char pcvStoreTrajectory(Point3Dd *pos, Point3Dd *hrp, double *time, int n)
{
    if (!pos || n < 2) return 0;
    PcvTrajPos *t = malloc((size_t)n * sizeof *t);
    if (!t) return 0;
    for (int i = 0; i < n; i++) {
        t[i].pos = pos[i];
        t[i].heading = hrp ? hrp[i].x : 0;
        t[i].roll = hrp ? hrp[i].y : 0;
        t[i].pitch = hrp ? hrp[i].z : 0;
        t[i].time = time ? time[i] : i;
    }
    pthread_mutex_lock(&g_mx);
    Traj *nt = realloc(g_traj, (size_t)(g_trajCnt + 1) * sizeof *nt);
    if (nt) { g_traj = nt; g_traj[g_trajCnt].p = t; g_traj[g_trajCnt].n = (uint32_t)n; g_trajCnt++; }
    pthread_mutex_unlock(&g_mx);
    if (!nt) free(t);
    return nt != NULL;
}

int pcvGetTrajectoryCnt(void)
{
    pthread_mutex_lock(&g_mx);
    int n = g_trajCnt;
    pthread_mutex_unlock(&g_mx);
    return n;
}

int pcvGetTrajectory(PcvTrajPos **out, uint32_t *cnt, uint32_t idx)
{
    pthread_mutex_lock(&g_mx);
    int ok = idx < (uint32_t)g_trajCnt;
    if (ok) {
        if (out) *out = g_traj[idx].p;
        if (cnt) *cnt = g_traj[idx].n;
    }
    pthread_mutex_unlock(&g_mx);
    return ok;
}

void pcvGetTrajectoryGlobalDuration(double *start, double *end)
{
    double s = 0, e = 0;
    pthread_mutex_lock(&g_mx);
    for (int i = 0; i < g_trajCnt; i++)
        for (uint32_t j = 0; j < g_traj[i].n; j++) {
            double t = g_traj[i].p[j].time;
            if ((i == 0 && j == 0) || t < s) s = t;
            if ((i == 0 && j == 0) || t > e) e = t;
        }
    pthread_mutex_unlock(&g_mx);
    if (start) *start = s;
    if (end) *end = e;
}
