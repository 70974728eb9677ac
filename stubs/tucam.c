/*
 * tucam.c - stand-in for the camera SDK (TUCam.dll) and its cameras: simulated
 * devices, no real hardware.  It exports the TUCAM_* functions that the binding
 * (src/SOLROLIN/SolroLin.cs) declares, with the same struct layouts; `make stubs`
 * builds it into bin/libTUCam.so, which the binding's "TUCam.dll" maps to.
 * Calls return 1 for success, 0x80000000 for failure.
 *
 * - SOLROLIN_CAMERAS (read at each TUCAM_Api_Init; default 2, at most 8) gives the
 *   number of cameras.  Even indexes are "SIM Colour 20" (gain 0..20 dB, white
 *   balance off/once/auto, USB 3), odd ones "SIM Colour HDR" (gain modes 0..3,
 *   image modes 0..2, white balance off/once, bus 528).
 * - A frame is computed when it is handed out: a gradient with a disc and a square
 *   moving with the frame count and colour bars, as bright as exposure x gain,
 *   mirrored by the flips, cut to the ROI (default resolution 1024x1024), then
 *   channel gains, levels, light, saturation and hue.  RGB24 and USUAl are 8-bit
 *   RGB, top row first; RAW is the sensor signal before that processing, 16-bit
 *   RGB little-endian.
 * - No frame thread: TUCAM_Buf_WaitForFrame waits on the camera's condition
 *   variable until a frame is due (sequence: every exposure time, at most 30 a
 *   second; software trigger: delay + exposure after it; external triggers never
 *   come) or an abort, stop or close.  Frame buffers are made once per camera and
 *   format at the largest size and never freed: a late reader is safe.
 * - Drawing uses its own Xlib connection (under Mono a control's handle is its X
 *   window); saving uses libtiff, libpng and libjpeg.
 */
#define _GNU_SOURCE
#include <limits.h>
#include <math.h>
#include <pthread.h>
#include <setjmp.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <tiffio.h>
#include <png.h>
#include <jpeglib.h>

#define OK       1
#define FAIL     INT_MIN          /* 0x80000000 */
#define MAX_CAMS 8
#define MAX_SIDE 2048             /* largest resolution: buffers take this size */

enum { INFO_BUS = 1, INFO_PRODUCT, INFO_API, INFO_FRMW, INFO_MODEL, INFO_CHANNELS };
enum { C_RES, C_MULTI, C_AE, C_AWB, C_FAN, C_IMGMODE, C_HFLIP, C_VFLIP, C_N };
enum { P_GAIN = 0, P_EXP = 1, P_TEMP = 4, P_LEFT = 10, P_RIGHT = 11, P_CHN = 12,
       P_SAT = 13, P_HUE = 20, P_LIGHT = 21, P_N = 22 };
enum { FMT_RAW = 0x10, FMT_USUAL = 0x11, FMT_RGB24 = 0x12 };

/* The SDK's structs, laid out as the binding declares them. */
typedef struct { unsigned int uiCamCount; char *pstrConfigPath; } TUCAM_INIT;
typedef struct { unsigned int uiIdxOpen; void *hIdxTUCam; } TUCAM_OPEN;
typedef struct { int nID; int nValue; char *pText; int nTextSize; } TUCAM_VALUE_INFO;
typedef struct { int nID; double dbValue; char *pText; int nTextSize; } TUCAM_VALUE_TEXT;
typedef struct { int bEnable, nHOffset, nVOffset, nWidth, nHeight; } TUCAM_ROI_ATTR;
typedef struct { int idProp, nIdxChn; double dbValMin, dbValMax, dbValDft, dbValStep; } TUCAM_PROP_ATTR;
typedef struct { int nTgrOutPort, nTgrOutMode, nEdgeMode, nDelayTm, nWidth; } TUCAM_TRGOUT_ATTR;
typedef struct { int nTgrMode, nExpMode, nEdgeMode, nDelayTm, nFrames, nBufFrames; } TUCAM_TRIGGER_ATTR;
typedef struct { int nRegType; char *pBuf; int nBufSize; } TUCAM_REG_RW;
typedef struct { int idCapa, nValMin, nValMax; } TUCAM_CAPA_ATTR;
typedef struct {
    unsigned short usWidth, usHeight;
    unsigned char ucFormatGet;
    unsigned int uiRsdSize, uiImgSize;
    void *pBuffer;
} TUCAM_FRAME;
typedef struct {
    void *pFrame;
    int nSrcX, nSrcY, nSrcWidth, nSrcHeight, nDstX, nDstY, nDstWidth, nDstHeight;
} TUCAM_DRAW;
typedef struct { void *hWnd; int nMode; signed char ucChannels; int nWidth, nHeight; } TUCAM_DRAW_INIT;
typedef struct { int nSaveFmt; char *pstrSavePath; void *pFrame; } TUCAM_FILE_SAVE;

typedef struct {
    const char *name, *fw_text;
    int product, fw, bus, gain_max, gain_dft, awb_max, img_modes;
} Model;

static const Model models[2] = {
    { "SIM Colour 20",  "1.0.2.1", 0x5301, 0x1021, 0x300, 20, 1, 2, 0 },
    { "SIM Colour HDR", "2.0.1.4", 0x5302, 0x2014, 528,    3, 0, 1, 3 },
};
static const int res_side[3] = { 2048, 1024, 512 };
static const char *const capa_text[C_N][3] = {   /* texts of the capability values */
    [C_AE] = { "Off", "On" }, [C_AWB] = { "Off", "Once", "Auto" },
    [C_FAN] = { "Cooling Off", "Fan Low", "Fan High" }, [C_IMGMODE] = { "Normal", "CMS", "Enhanced" },
    [C_HFLIP] = { "Off", "On" }, [C_VFLIP] = { "Off", "On" } };
static const char api_text[] = "1.0.0 sim";

/* Everything a frame is computed from, taken under the camera's lock. */
typedef struct {
    int rw, rh, x0, y0, w, h, hflip, vflip;
    unsigned seq;
    double k, chn[3], left, right, sat, hue, light;
} Shot;

typedef struct {
    int present, open, used, model;
    int capa[C_N];
    double prop[P_N], chn[3], temp;
    TUCAM_TRIGGER_ATTR trig;
    TUCAM_TRGOUT_ATTR tout[3];
    TUCAM_ROI_ATTR roi;
    char serial[64];
    unsigned long hwnd;
    int running, mode, abort_pending, trig_pending;
    unsigned seq;
    double last_t, trig_t;
    Shot last;
    /* kept across TUCAM_Api_Init: not cleared by reset_cam */
    pthread_mutex_t mu;
    pthread_cond_t cv;
    unsigned char *buf[3];
} Cam;

static Cam cams[MAX_CAMS];
static pthread_once_t g_once = PTHREAD_ONCE_INIT;

static void init_all(void)
{
    pthread_condattr_t ca;
    pthread_condattr_init(&ca);
    pthread_condattr_setclock(&ca, CLOCK_MONOTONIC);
    for (int i = 0; i < MAX_CAMS; i++) {
        pthread_mutex_init(&cams[i].mu, NULL);
        pthread_cond_init(&cams[i].cv, &ca);
    }
    pthread_condattr_destroy(&ca);
}

static double now_s(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static int clampi(int v, int lo, int hi) { return v < lo ? lo : v > hi ? hi : v; }
static double clampd(double v, double lo, double hi) { return v < lo ? lo : v > hi ? hi : v; }
static int fmt_bpp(int fmt) { return fmt == FMT_RAW ? 6 : fmt == FMT_USUAL || fmt == FMT_RGB24 ? 3 : 0; }

/* The camera behind a handle, locked; NULL if the handle is unknown, or closed
 * when need_open (a closed handle still counts for Draw_Uninit). */
static Cam *lock_cam(void *h, int need_open)
{
    uintptr_t i = (uintptr_t)h;
    pthread_once(&g_once, init_all);
    if (i < 1 || i > MAX_CAMS) return NULL;
    Cam *c = &cams[i - 1];
    pthread_mutex_lock(&c->mu);
    if (c->present && (need_open ? c->open : c->used)) return c;
    pthread_mutex_unlock(&c->mu);
    return NULL;
}

static void unlock(Cam *c) { pthread_mutex_unlock(&c->mu); }

#define LOCK(c, h) Cam *c = lock_cam(h, 1); if (!c) return FAIL

/* Property ranges: r = {min, max, default}; the step is 10^-dec. */
static int prop_range(const Cam *c, int id, int chn, double r[3], int *dec)
{
    const Model *m = &models[c->model];
    double lo = 0, hi = 255, dft = 128;
    *dec = 0;
    switch (id) {
    case P_GAIN:  hi = m->gain_max; dft = m->gain_dft; break;
    case P_EXP:   lo = 0.1; hi = 5000; dft = 10; *dec = 3; break;   /* ms */
    case P_TEMP:  hi = 100; dft = 75; break;      /* target, shown as raw - 50 C */
    case P_LEFT:  hi = 254; dft = 0; break;
    case P_RIGHT: lo = 1; dft = 255; break;
    case P_CHN:   if (chn < 1 || chn > 3) return 0; break;
    case P_SAT: case P_LIGHT: break;
    case P_HUE:   hi = 360; dft = 180; break;
    default: return 0;
    }
    r[0] = lo; r[1] = hi; r[2] = dft;
    return 1;
}

static int capa_range(const Cam *c, int id, int *lo, int *hi)
{
    const Model *m = &models[c->model];
    *lo = 0;
    switch (id) {
    case C_RES: case C_FAN: *hi = 2; break;
    case C_MULTI: *lo = 1; *hi = MAX_CAMS; break;
    case C_AE: case C_HFLIP: case C_VFLIP: *hi = 1; break;
    case C_AWB: *hi = m->awb_max; break;
    case C_IMGMODE: if (!m->img_modes) return 0; *hi = m->img_modes - 1; break;
    default: return 0;
    }
    return 1;
}

static void reset_cam(Cam *c, int idx, int present)
{
    double r[3];
    int dec;
    memset(c, 0, offsetof(Cam, mu));
    c->present = present;
    c->model = idx % 2;
    c->capa[C_RES] = 1;              /* 1024x1024: lighter than the full 2048 */
    c->capa[C_MULTI] = 1;
    for (int id = 0; id < P_N; id++)
        if (prop_range(c, id, 0, r, &dec)) c->prop[id] = r[2];
    c->chn[0] = c->chn[1] = c->chn[2] = 128;
    c->temp = 25;
    c->trig = (TUCAM_TRIGGER_ATTR){ 0, 0, 1, 0, 1, 2 };
    for (int p = 0; p < 3; p++)      /* read-out end, global exposure, exposure start */
        c->tout[p] = (TUCAM_TRGOUT_ATTR){ p, 5 - p, 0, 0, 5000 };
    c->roi = (TUCAM_ROI_ATTR){ 0, 0, 0, res_side[1], res_side[1] };
    snprintf(c->serial, sizeof c->serial, "SIM%04d", idx + 1);
}

/* ---- the simulated scene ---- */

static void make_shot(const Cam *c, Shot *s)
{
    int n = res_side[c->capa[C_RES]];
    double gain = c->prop[P_GAIN];
    s->rw = s->rh = s->w = s->h = n;
    s->x0 = s->y0 = 0;
    if (c->roi.bEnable) {
        s->w = clampi(c->roi.nWidth, 4, n);
        s->h = clampi(c->roi.nHeight, 4, n);
        s->x0 = clampi(c->roi.nHOffset, 0, n - s->w);
        s->y0 = clampi(c->roi.nVOffset, 0, n - s->h);
    }
    s->hflip = c->capa[C_HFLIP], s->vflip = c->capa[C_VFLIP], s->seq = c->seq;
    /* camera 1: gain in dB; camera 2: gain mode index + 1 as factor */
    s->k = c->prop[P_EXP] / 10.0 * (c->model == 0 ? pow(10, gain / 20) : gain + 1);
    for (int i = 0; i < 3; i++) s->chn[i] = c->chn[i] / 128.0;
    s->left = c->prop[P_LEFT], s->right = c->prop[P_RIGHT], s->light = c->prop[P_LIGHT];
    s->sat = c->prop[P_SAT], s->hue = c->prop[P_HUE];
}

static void fill(unsigned char *row, int w, int a, int b, const unsigned char *rgb)
{
    for (int x = clampi(a, 0, w); x < clampi(b, 0, w); x++) memcpy(row + 3 * x, rgb, 3);
}

/* One sensor row (8-bit RGB per pixel) of the scene at frame s->seq. */
static void scene_row(const Shot *s, int y, unsigned char *row)
{
    static const unsigned char disc[3] = { 220, 215, 190 }, square[3] = { 40, 90, 200 },
        bars[4][3] = { { 200, 30, 30 }, { 30, 200, 30 }, { 30, 30, 200 }, { 200, 200, 200 } };
    int W = s->rw, H = s->rh, m = W < H ? W : H, g = 40 + 90 * y / H;
    for (int x = 0; x < W; x++) {
        row[3 * x] = 80 + 110 * x / W;
        row[3 * x + 1] = g;
        row[3 * x + 2] = 30 + 50 * (W - x) / W;
    }
    /* a pale disc circling the centre */
    double t = s->seq * 0.03, rad = 0.12 * m;
    double cx = W * (0.5 + 0.3 * cos(t)), dy = y - H * (0.5 + 0.3 * sin(t));
    if (fabs(dy) < rad) {
        double half = sqrt(rad * rad - dy * dy);
        fill(row, W, (int)(cx - half), (int)(cx + half), disc);
    }
    /* a blue square crossing from left to right every 240 frames */
    int side = m / 5, sy = H / 8;
    int sx = (int)((s->seq % 240u) * (unsigned)(W + side) / 240u) - side;
    if (y >= sy && y < sy + side) fill(row, W, sx, sx + side, square);
    /* colour bars along the bottom */
    for (int i = 0; i < 4 && y >= H - H / 8; i++) fill(row, W, i * W / 4, (i + 1) * W / 4, bars[i]);
}

/* Sensor signal for a scene level: 16 bits, saturating. */
static void raw_lut(const Shot *s, unsigned short lut[256])
{
    for (int v = 0; v < 256; v++)
        lut[v] = (unsigned short)clampd(v * 257.0 * s->k + 0.5, 0, 65535);
}

/* The sensor pixel under image pixel (ox, oy) of the frame: flips and ROI. */
static int sensor_x(const Shot *s, int ox) { int ix = s->x0 + ox; return s->hflip ? s->rw - 1 - ix : ix; }
static int sensor_y(const Shot *s, int oy) { int iy = s->y0 + oy; return s->vflip ? s->rh - 1 - iy : iy; }

/* Average sensor signal of each colour over the frame (every 4th pixel). */
static void shot_avg(const Shot *s, double a[3])
{
    unsigned short lut[256];
    unsigned char *row = malloc(3 * s->rw);
    double sum[3] = { 0, 0, 0 };
    long n = 0;
    raw_lut(s, lut);
    for (int oy = 0; row && oy < s->h; oy += 4) {
        scene_row(s, sensor_y(s, oy), row);
        for (int ox = 0; ox < s->w; ox += 4, n++)
            for (int i = 0; i < 3; i++) sum[i] += lut[row[3 * sensor_x(s, ox) + i]];
    }
    free(row);
    for (int i = 0; i < 3; i++) a[i] = n ? sum[i] / n : 0;
}

/* Channel gains that make the colour averages of the current frame alike. */
static void white_balance(Cam *c)
{
    Shot s;
    double a[3];
    make_shot(c, &s);
    shot_avg(&s, a);
    double mean = (a[0] + a[1] + a[2]) / 3;
    for (int i = 0; i < 3; i++)
        if (a[i] > 0) c->chn[i] = clampd(floor(128 * mean / a[i] + 0.5), 0, 255);
}

/* Compute the frame of s into dst in format fmt. */
static void render(const Shot *s, int fmt, unsigned char *dst)
{
    unsigned short raw[256];
    unsigned char lut[3][256];
    int mat[9], use_mat = s->sat != 128 || s->hue != 180;
    double span = s->right > s->left ? s->right - s->left : 1;
    unsigned char *row = malloc(3 * s->rw);
    if (!row) return;
    raw_lut(s, raw);
    for (int i = 0; i < 3; i++)       /* channel gain, levels, light */
        for (int v = 0; v < 256; v++) {
            double x = (raw[v] / 257.0 * s->chn[i] - s->left) * 255 / span * s->light / 128;
            lut[i][v] = (unsigned char)clampd(x + 0.5, 0, 255);
        }
    if (use_mat) {
        /* hue: rotation about the grey axis; saturation: distance from grey; in 1/1024 */
        double a = (s->hue - 180) * M_PI / 180, co = cos(a), si = sin(a) / sqrt(3), q = s->sat / 128;
        for (int i = 0; i < 9; i++) {
            int d = (i % 3 - i / 3 + 3) % 3;
            double rot = (d == 0) * co + (1 - co) / 3 + (d == 1 ? -si : d == 2 ? si : 0);
            mat[i] = (int)floor(1024 * (q * rot + (1 - q) / 3) + 0.5);
        }
    }
    for (int oy = 0; oy < s->h; oy++) {
        unsigned char *o = dst + (size_t)oy * s->w * fmt_bpp(fmt);
        scene_row(s, sensor_y(s, oy), row);
        for (int ox = 0; ox < s->w; ox++) {
            const unsigned char *p = row + 3 * sensor_x(s, ox);
            if (fmt == FMT_RAW) {
                for (int i = 0; i < 3; i++) {
                    *o++ = raw[p[i]] & 0xff;
                    *o++ = raw[p[i]] >> 8;
                }
            } else if (use_mat) {
                int r = lut[0][p[0]], g = lut[1][p[1]], b = lut[2][p[2]];
                for (int i = 0; i < 3; i++, o++)
                    *o = clampi((mat[3 * i] * r + mat[3 * i + 1] * g + mat[3 * i + 2] * b + 512) >> 10, 0, 255);
            } else {
                for (int i = 0; i < 3; i++) *o++ = lut[i][p[i]];
            }
        }
    }
    free(row);
}

/* The camera's buffer for a format: made once at the largest size, never freed. */
static unsigned char *get_buf(Cam *c, int fmt)
{
    unsigned char **b = &c->buf[fmt - FMT_RAW];
    if (!*b) *b = malloc((size_t)MAX_SIDE * MAX_SIDE * fmt_bpp(fmt));
    return *b;
}

/* The format a frame asks for; an unknown one asks for the camera's usual one. */
static int frame_fmt(TUCAM_FRAME *f)
{
    if (!fmt_bpp(f->ucFormatGet)) f->ucFormatGet = FMT_USUAL;
    return f->ucFormatGet;
}

static void fill_frame(TUCAM_FRAME *f, const Shot *s, unsigned char *buf)
{
    f->usWidth = s->w;
    f->usHeight = s->h;
    f->uiImgSize = (unsigned)s->w * s->h * fmt_bpp(f->ucFormatGet);
    f->pBuffer = buf;
}

/* ---- API, devices, information ---- */

/* All cameras afresh, n of them present; waits of a former run end. */
static void reset_all(long n)
{
    pthread_once(&g_once, init_all);
    for (int i = 0; i < MAX_CAMS; i++) {
        pthread_mutex_lock(&cams[i].mu);
        reset_cam(&cams[i], i, i < n);
        pthread_cond_broadcast(&cams[i].cv);
        unlock(&cams[i]);
    }
}

int TUCAM_Api_Init(TUCAM_INIT *pInit, int nTimeOut)
{
    const char *e = getenv("SOLROLIN_CAMERAS");
    long n = e && *e ? strtol(e, NULL, 10) : 2;
    (void)nTimeOut;
    n = n < 0 ? 0 : n > MAX_CAMS ? MAX_CAMS : n;
    reset_all(n);
    if (pInit) pInit->uiCamCount = (unsigned)n;
    return n > 0 ? OK : FAIL;
}

int TUCAM_Api_Uninit(void)
{
    reset_all(0);
    return OK;
}

int TUCAM_Dev_Open(TUCAM_OPEN *pOpen)
{
    int r = FAIL;
    pthread_once(&g_once, init_all);
    if (!pOpen) return FAIL;
    unsigned i = pOpen->uiIdxOpen;
    if (i < MAX_CAMS) {
        pthread_mutex_lock(&cams[i].mu);
        if (cams[i].present) {
            cams[i].open = cams[i].used = 1;     /* an open camera keeps its handle */
            r = OK;
        }
        unlock(&cams[i]);
    }
    pOpen->hIdxTUCam = r == OK ? (void *)(uintptr_t)(i + 1) : NULL;
    return r;
}

int TUCAM_Dev_Close(void *h)
{
    LOCK(c, h);
    c->open = c->running = 0;
    pthread_cond_broadcast(&c->cv);
    unlock(c);
    return OK;
}

/* Texts point at the stand-in's own strings. */
static int get_info(Cam *c, TUCAM_VALUE_INFO *p)
{
    const Model *m = &models[c->model];
    switch (p->nID) {
    case INFO_BUS:      p->nValue = m->bus; break;
    case INFO_PRODUCT:  p->nValue = m->product; break;
    case INFO_CHANNELS: p->nValue = 3; break;
    case INFO_API:      p->pText = (char *)api_text; break;
    case INFO_FRMW:     p->nValue = m->fw; p->pText = (char *)m->fw_text; break;
    case INFO_MODEL:    p->pText = (char *)m->name; break;
    default: return FAIL;
    }
    if (p->nID == INFO_API || p->nID == INFO_FRMW || p->nID == INFO_MODEL)
        p->nTextSize = (int)strlen(p->pText);
    return OK;
}

int TUCAM_Dev_GetInfo(void *h, TUCAM_VALUE_INFO *pInfo)
{
    LOCK(c, h);
    int r = pInfo ? get_info(c, pInfo) : FAIL;
    unlock(c);
    return r;
}

int TUCAM_Dev_GetInfoEx(unsigned int uiICam, TUCAM_VALUE_INFO *pInfo)
{
    pthread_once(&g_once, init_all);
    if (uiICam >= MAX_CAMS || !pInfo) return FAIL;
    pthread_mutex_lock(&cams[uiICam].mu);
    int r = cams[uiICam].present ? get_info(&cams[uiICam], pInfo) : FAIL;
    unlock(&cams[uiICam]);
    return r;
}

/* ---- capabilities ---- */

int TUCAM_Capa_GetAttr(void *h, TUCAM_CAPA_ATTR *pAttr)
{
    int lo, hi;
    LOCK(c, h);
    int r = pAttr && capa_range(c, pAttr->idCapa, &lo, &hi) ? OK : FAIL;
    if (r == OK) { pAttr->nValMin = lo; pAttr->nValMax = hi; }
    unlock(c);
    return r;
}

int TUCAM_Capa_GetValue(void *h, int nCapa, int *pnVal)
{
    int lo, hi;
    LOCK(c, h);
    int r = pnVal && capa_range(c, nCapa, &lo, &hi) ? OK : FAIL;
    if (r == OK) *pnVal = c->capa[nCapa];
    unlock(c);
    return r;
}

int TUCAM_Capa_SetValue(void *h, int nCapa, int nVal)
{
    int lo, hi;
    LOCK(c, h);
    int r = capa_range(c, nCapa, &lo, &hi) && nVal >= lo && nVal <= hi ? OK : FAIL;
    if (r == OK) {
        c->capa[nCapa] = nVal;
        if (nCapa == C_RES) c->roi.bEnable = 0;
        if (nCapa == C_AWB && nVal) {
            white_balance(c);
            if (nVal == 1) c->capa[C_AWB] = 0;          /* "once" is done */
        }
    }
    unlock(c);
    return r;
}

int TUCAM_Capa_GetValueText(void *h, TUCAM_VALUE_TEXT *pVal)
{
    int lo, hi, v = pVal ? (int)pVal->dbValue : -1;
    char t[32];
    LOCK(c, h);
    int r = pVal && pVal->pText && pVal->nTextSize > 0 && capa_range(c, pVal->nID, &lo, &hi)
            && v >= lo && v <= hi ? OK : FAIL;
    unlock(c);
    if (r != OK) return FAIL;
    if (pVal->nID == C_RES) snprintf(t, sizeof t, "%dx%d", res_side[v], res_side[v]);
    else if (pVal->nID == C_MULTI) snprintf(t, sizeof t, "%d", v);
    else snprintf(t, sizeof t, "%s", capa_text[pVal->nID][v]);
    snprintf(pVal->pText, (size_t)pVal->nTextSize, "%s", t);
    return OK;
}

/* ---- properties ---- */

int TUCAM_Prop_GetAttr(void *h, TUCAM_PROP_ATTR *pAttr)
{
    double rg[3];
    int dec;
    LOCK(c, h);
    int r = pAttr && prop_range(c, pAttr->idProp, pAttr->nIdxChn, rg, &dec) ? OK : FAIL;
    if (r == OK) {
        pAttr->dbValMin = rg[0], pAttr->dbValMax = rg[1], pAttr->dbValDft = rg[2];
        pAttr->dbValStep = 1 / pow(10, dec);
    }
    unlock(c);
    return r;
}

int TUCAM_Prop_GetValue(void *h, int nProp, double *pdbVal, int nIdxChn)
{
    double rg[3];
    int dec;
    LOCK(c, h);
    int r = pdbVal && prop_range(c, nProp, nIdxChn, rg, &dec) ? OK : FAIL;
    if (r == OK && nProp == P_TEMP) {
        /* the sensor moves one degree toward the target at each read */
        c->temp += clampd(c->prop[P_TEMP] - 50 - c->temp, -1, 1);
        *pdbVal = c->temp;
    } else if (r == OK) {
        *pdbVal = nProp == P_CHN ? c->chn[nIdxChn - 1] : c->prop[nProp];
    }
    unlock(c);
    return r;
}

int TUCAM_Prop_SetValue(void *h, int nProp, double dbVal, int nIdxChn)
{
    double rg[3];
    int dec;
    LOCK(c, h);
    int r = prop_range(c, nProp, nIdxChn, rg, &dec) && !isnan(dbVal) ? OK : FAIL;
    if (r == OK) {
        double sc = pow(10, dec);
        double v = clampd(floor(clampd(dbVal, rg[0], rg[1]) * sc + 0.5) / sc, rg[0], rg[1]);
        *(nProp == P_CHN ? &c->chn[nIdxChn - 1] : &c->prop[nProp]) = v;
        if (nProp == P_EXP) pthread_cond_broadcast(&c->cv);  /* the next frame is due at another time */
    }
    unlock(c);
    return r;
}

/* ---- buffers and frames ---- */

int TUCAM_Buf_Alloc(void *h, TUCAM_FRAME *pFrame)
{
    Shot s;
    if (!pFrame) return FAIL;
    LOCK(c, h);
    make_shot(c, &s);
    unsigned char *b = get_buf(c, frame_fmt(pFrame));
    unlock(c);
    if (!b) return FAIL;
    fill_frame(pFrame, &s, b);
    return OK;
}

int TUCAM_Buf_Release(void *h)
{
    LOCK(c, h);
    unlock(c);          /* the buffers stay: a frame thread may still read them */
    return OK;
}

int TUCAM_Buf_AbortWait(void *h)
{
    LOCK(c, h);
    c->abort_pending = 1;   /* also ends a wait that has not begun yet */
    pthread_cond_broadcast(&c->cv);
    unlock(c);
    return OK;
}

static double frame_interval(const Cam *c)
{
    double t = c->prop[P_EXP] / 1000;
    return t > 1.0 / 30 ? t : 1.0 / 30;
}

/* Wait (locked) until the camera's next frame is due; 0 on abort, stop or close. */
static int wait_due(Cam *c)
{
    for (;;) {
        if (c->abort_pending) {
            c->abort_pending = 0;
            return 0;
        }
        if (!c->present || !c->open || !c->running) return 0;
        double now = now_s(), due = -1;
        if (c->mode == 0)
            due = c->last_t + frame_interval(c);
        else if (c->mode == 4 && c->trig_pending > 0)
            due = c->trig_t + c->trig.nDelayTm / 1e6 + c->prop[P_EXP] / 1000;
        if (due >= 0 && now >= due) {
            if (c->mode == 0) {
                c->last_t = now - due < frame_interval(c) ? due : now;
            } else {
                c->trig_pending--;
                c->trig_t = now;
            }
            return 1;
        }
        if (due < 0) {
            pthread_cond_wait(&c->cv, &c->mu);
        } else {
            struct timespec ts = { (time_t)due, 0 };
            ts.tv_nsec = (long)((due - ts.tv_sec) * 1e9);
            pthread_cond_timedwait(&c->cv, &c->mu, &ts);
        }
    }
}

int TUCAM_Buf_WaitForFrame(void *h, TUCAM_FRAME *pFrame)
{
    Shot s;
    if (!pFrame) return FAIL;
    LOCK(c, h);
    int fmt = frame_fmt(pFrame);
    if (!wait_due(c)) {
        unlock(c);
        return FAIL;
    }
    c->seq++;
    if (c->capa[C_AWB] == 2) white_balance(c);
    make_shot(c, &s);
    c->last = s;
    unsigned char *b = get_buf(c, fmt);
    unlock(c);
    if (!b) return FAIL;
    render(&s, fmt, b);
    fill_frame(pFrame, &s, b);
    return OK;
}

/* The last frame again, in the format asked for. */
int TUCAM_Buf_CopyFrame(void *h, TUCAM_FRAME *pFrame)
{
    if (!pFrame) return FAIL;
    LOCK(c, h);
    Shot s = c->last;
    unsigned char *b = c->seq ? get_buf(c, frame_fmt(pFrame)) : NULL;
    unlock(c);
    if (!b) return FAIL;
    render(&s, pFrame->ucFormatGet, b);
    fill_frame(pFrame, &s, b);
    return OK;
}

/* ---- capture and triggers ---- */

int TUCAM_Cap_Start(void *h, unsigned int uiMode)
{
    LOCK(c, h);
    int r = uiMode <= 4 ? OK : FAIL;
    if (r == OK) {
        c->running = 1;
        c->mode = (int)uiMode;
        c->abort_pending = c->trig_pending = 0;
        c->last_t = now_s();
        pthread_cond_broadcast(&c->cv);
    }
    unlock(c);
    return r;
}

int TUCAM_Cap_Stop(void *h)
{
    LOCK(c, h);
    c->running = c->trig_pending = 0;
    pthread_cond_broadcast(&c->cv);
    unlock(c);
    return OK;
}

int TUCAM_Cap_GetTrigger(void *h, TUCAM_TRIGGER_ATTR *pAttr)
{
    if (!pAttr) return FAIL;
    LOCK(c, h);
    *pAttr = c->trig;
    unlock(c);
    return OK;
}

int TUCAM_Cap_SetTrigger(void *h, TUCAM_TRIGGER_ATTR attr)
{
    if (attr.nTgrMode < 0 || attr.nTgrMode > 4 || attr.nExpMode < 0 || attr.nExpMode > 1
        || attr.nEdgeMode < 0 || attr.nEdgeMode > 1)
        return FAIL;
    LOCK(c, h);
    attr.nDelayTm = clampi(attr.nDelayTm, 0, 10000000);
    attr.nFrames = attr.nFrames < 1 ? 1 : attr.nFrames;
    attr.nBufFrames = attr.nBufFrames < 1 ? 1 : attr.nBufFrames;
    c->trig = attr;
    unlock(c);
    return OK;
}

int TUCAM_Cap_GetTriggerOut(void *h, TUCAM_TRGOUT_ATTR *pAttr)
{
    if (!pAttr || pAttr->nTgrOutPort < 0 || pAttr->nTgrOutPort > 2) return FAIL;
    LOCK(c, h);
    *pAttr = c->tout[pAttr->nTgrOutPort];
    unlock(c);
    return OK;
}

int TUCAM_Cap_SetTriggerOut(void *h, TUCAM_TRGOUT_ATTR attr)
{
    if (attr.nTgrOutPort < 0 || attr.nTgrOutPort > 2 || attr.nTgrOutMode < 0
        || attr.nTgrOutMode > 5 || attr.nEdgeMode < 0 || attr.nEdgeMode > 1)
        return FAIL;
    LOCK(c, h);
    attr.nDelayTm = clampi(attr.nDelayTm, 0, 10000000);
    attr.nWidth = clampi(attr.nWidth, 1, 10000000);
    c->tout[attr.nTgrOutPort] = attr;
    unlock(c);
    return OK;
}

int TUCAM_Cap_DoSoftwareTrigger(void *h)
{
    LOCK(c, h);
    int r = c->running && c->mode == 4 ? OK : FAIL;
    if (r == OK) {
        if (!c->trig_pending) c->trig_t = now_s();
        c->trig_pending += c->trig.nFrames;
        pthread_cond_broadcast(&c->cv);
    }
    unlock(c);
    return r;
}

int TUCAM_Cap_SetROI(void *h, TUCAM_ROI_ATTR roi)
{
    LOCK(c, h);
    int n = res_side[c->capa[C_RES]];
    /* multiples of 4 within the current resolution */
    roi.bEnable = roi.bEnable != 0;
    roi.nWidth = clampi(roi.nWidth / 4 * 4, 4, n);
    roi.nHeight = clampi(roi.nHeight / 4 * 4, 4, n);
    roi.nHOffset = clampi(roi.nHOffset / 4 * 4, 0, n - roi.nWidth);
    roi.nVOffset = clampi(roi.nVOffset / 4 * 4, 0, n - roi.nHeight);
    c->roi = roi;
    unlock(c);
    return OK;
}

int TUCAM_Cap_GetROI(void *h, TUCAM_ROI_ATTR *pRoi)
{
    if (!pRoi) return FAIL;
    LOCK(c, h);
    *pRoi = c->roi;
    unlock(c);
    return OK;
}

/* ---- serial register ---- */

int TUCAM_Reg_Read(void *h, TUCAM_REG_RW reg)
{
    if (reg.nRegType != 1 || !reg.pBuf || reg.nBufSize <= 0) return FAIL;
    LOCK(c, h);
    snprintf(reg.pBuf, (size_t)reg.nBufSize, "%s", c->serial);
    unlock(c);
    return OK;
}

int TUCAM_Reg_Write(void *h, TUCAM_REG_RW reg)
{
    if (reg.nRegType != 1 || !reg.pBuf || reg.nBufSize <= 0) return FAIL;
    LOCK(c, h);
    size_t n = strnlen(reg.pBuf, (size_t)reg.nBufSize);
    n = n < sizeof c->serial ? n : sizeof c->serial - 1;
    memcpy(c->serial, reg.pBuf, n);
    c->serial[n] = 0;
    unlock(c);
    return OK;
}

/* ---- drawing into an X window ---- */

static pthread_mutex_t xmu = PTHREAD_MUTEX_INITIALIZER;
static Display *xdpy;
static int xtried, xdepth;
static GC xgc;
static Visual *xvis;
static unsigned long xtab[3][256];     /* 8-bit level -> pixel bits of each colour */
static XErrorHandler xprev;

/* Errors on our connection (e.g. a window that went away) are ignored. */
static int x_error(Display *d, XErrorEvent *e)
{
    return d == xdpy || !xprev ? 0 : xprev(d, e);
}

static int x_open(void)
{
    if (xdpy || xtried) return xdpy != NULL;
    xtried = 1;
    if (!(xdpy = XOpenDisplay(NULL))) return 0;
    xprev = XSetErrorHandler(x_error);
    int scr = DefaultScreen(xdpy);
    xvis = DefaultVisual(xdpy, scr);
    xdepth = DefaultDepth(xdpy, scr);
    xgc = XCreateGC(xdpy, RootWindow(xdpy, scr), 0, NULL);
    unsigned long masks[3] = { xvis->red_mask, xvis->green_mask, xvis->blue_mask };
    for (int i = 0; i < 3; i++) {
        unsigned long m = masks[i];
        int shift = 0, bits = 0;
        for (; m && !(m & 1); m >>= 1) shift++;
        for (; m & 1; m >>= 1) bits++;
        for (unsigned long v = 0; v < 256; v++)
            xtab[i][v] = (bits >= 8 ? v << (bits - 8) : v >> (8 - bits)) << shift;
    }
    return 1;
}

int TUCAM_Draw_Init(void *h, TUCAM_DRAW_INIT init)
{
    LOCK(c, h);
    c->hwnd = (unsigned long)(uintptr_t)init.hWnd;
    unlock(c);
    return OK;
}

int TUCAM_Draw_Uninit(void *h)
{
    Cam *c = lock_cam(h, 0);
    if (!c) return FAIL;
    c->hwnd = 0;
    unlock(c);
    return OK;
}

/* Nearest-neighbour scaling of the source rectangle into the window's destination one. */
int TUCAM_Draw_Frame(void *h, TUCAM_DRAW *d)
{
    LOCK(c, h);
    unsigned long win = c->hwnd;
    unlock(c);
    const TUCAM_FRAME *f = d ? d->pFrame : NULL;
    int bpp = f ? fmt_bpp(f->ucFormatGet) : 0;
    if (!win || !bpp || !f->pBuffer || !f->usWidth || !f->usHeight) return FAIL;
    if (d->nDstWidth <= 0 || d->nDstHeight <= 0) return OK;
    int fw = f->usWidth, fh = f->usHeight, hi = bpp == 6;   /* RAW: high byte of each sample */
    int dw = clampi(d->nDstWidth, 1, 8192), dh = clampi(d->nDstHeight, 1, 8192);
    int sx = clampi(d->nSrcX, 0, fw - 1), sy = clampi(d->nSrcY, 0, fh - 1);
    int sw = d->nSrcWidth > 0 && sx + d->nSrcWidth <= fw ? d->nSrcWidth : fw - sx;
    int sh = d->nSrcHeight > 0 && sy + d->nSrcHeight <= fh ? d->nSrcHeight : fh - sy;
    const unsigned char *src = f->pBuffer;
    union { uint16_t s; unsigned char b[2]; } probe = { 1 };

    pthread_mutex_lock(&xmu);
    if (x_open()) {
        XImage *im = XCreateImage(xdpy, xvis, xdepth, ZPixmap, 0, NULL, dw, dh, 32, 0);
        int *xm = malloc(sizeof(int) * dw);
        if (im) im->data = malloc((size_t)im->bytes_per_line * dh);
        if (im && im->data && xm) {
            int fast = im->bits_per_pixel == 32 && im->byte_order == (probe.b[0] ? LSBFirst : MSBFirst);
            for (int x = 0; x < dw; x++) xm[x] = (sx + (int)((long long)x * sw / dw)) * bpp + hi;
            for (int y = 0; y < dh; y++) {
                const unsigned char *row = src + (size_t)(sy + (int)((long long)y * sh / dh)) * fw * bpp;
                uint32_t *out = (uint32_t *)(im->data + (size_t)y * im->bytes_per_line);
                for (int x = 0; x < dw; x++) {
                    const unsigned char *p = row + xm[x];
                    unsigned long px = xtab[0][p[0]] | xtab[1][p[bpp / 3]] | xtab[2][p[2 * bpp / 3]];
                    if (fast) out[x] = (uint32_t)px;
                    else XPutPixel(im, x, y, px);
                }
            }
            XPutImage(xdpy, (Window)win, xgc, im, 0, 0, d->nDstX, d->nDstY, dw, dh);
            XSync(xdpy, False);
        }
        free(xm);
        if (im) XDestroyImage(im);
    }
    pthread_mutex_unlock(&xmu);
    return OK;
}

/* ---- saving ---- */

typedef struct { int w, h, bits; const unsigned char *p; } Img;   /* 3 samples of 8 or 16 bits */

/* Row y as 8-bit RGB (16-bit samples: their high byte). */
static void row8(const Img *im, int y, unsigned char *out)
{
    const unsigned char *p = im->p + (size_t)y * im->w * im->bits * 3 / 8;
    for (int i = 0; i < 3 * im->w; i++) out[i] = im->bits == 8 ? p[i] : p[2 * i + 1];
}

static int save_raw(const char *path, const Img *im)
{
    FILE *fp = fopen(path, "wb");
    if (!fp) return 0;
    size_t n = (size_t)im->w * im->h * im->bits * 3 / 8;
    int ok = fwrite(im->p, 1, n, fp) == n;
    return (fclose(fp) == 0) & ok;
}

static int save_tif(const char *path, const Img *im)
{
    TIFF *t = TIFFOpen(path, "w");
    if (!t) return 0;
    unsigned char *row = malloc((size_t)im->w * 3);
    int ok = row != NULL;
    TIFFSetField(t, TIFFTAG_IMAGEWIDTH, im->w);
    TIFFSetField(t, TIFFTAG_IMAGELENGTH, im->h);
    TIFFSetField(t, TIFFTAG_SAMPLESPERPIXEL, 3);
    TIFFSetField(t, TIFFTAG_BITSPERSAMPLE, 8);
    TIFFSetField(t, TIFFTAG_PHOTOMETRIC, PHOTOMETRIC_RGB);
    TIFFSetField(t, TIFFTAG_PLANARCONFIG, PLANARCONFIG_CONTIG);
    TIFFSetField(t, TIFFTAG_ORIENTATION, ORIENTATION_TOPLEFT);
    TIFFSetField(t, TIFFTAG_ROWSPERSTRIP, TIFFDefaultStripSize(t, 0));
    for (int y = 0; ok && y < im->h; y++) {
        row8(im, y, row);
        ok = TIFFWriteScanline(t, row, y, 0) >= 0;
    }
    TIFFClose(t);
    free(row);
    return ok;
}

static int save_png(const char *path, const Img *im)
{
    FILE *fp = fopen(path, "wb");
    if (!fp) return 0;
    png_structp png = png_create_write_struct(PNG_LIBPNG_VER_STRING, NULL, NULL, NULL);
    png_infop info = png ? png_create_info_struct(png) : NULL;
    unsigned char *row = malloc((size_t)im->w * 3);
    if (!info || !row || setjmp(png_jmpbuf(png))) {
        png_destroy_write_struct(&png, &info);
        free(row);
        fclose(fp);
        return 0;
    }
    png_init_io(png, fp);
    png_set_IHDR(png, info, im->w, im->h, 8, PNG_COLOR_TYPE_RGB, PNG_INTERLACE_NONE,
                 PNG_COMPRESSION_TYPE_DEFAULT, PNG_FILTER_TYPE_DEFAULT);
    png_set_compression_level(png, 3);
    png_write_info(png, info);
    for (int y = 0; y < im->h; y++) {
        row8(im, y, row);
        png_write_row(png, row);
    }
    png_write_end(png, NULL);
    png_destroy_write_struct(&png, &info);
    free(row);
    return fclose(fp) == 0;
}

struct jpeg_fail { struct jpeg_error_mgr mgr; jmp_buf jb; };

static void jpeg_fail_exit(j_common_ptr ci) { longjmp(((struct jpeg_fail *)ci->err)->jb, 1); }

static int save_jpg(const char *path, const Img *im)
{
    struct jpeg_compress_struct ci;
    struct jpeg_fail jf;
    FILE *fp = fopen(path, "wb");
    if (!fp) return 0;
    unsigned char *row = malloc((size_t)im->w * 3);
    ci.err = jpeg_std_error(&jf.mgr);
    jf.mgr.error_exit = jpeg_fail_exit;      /* not the default exit() */
    if (!row || setjmp(jf.jb)) {
        jpeg_destroy_compress(&ci);
        free(row);
        fclose(fp);
        return 0;
    }
    jpeg_create_compress(&ci);
    jpeg_stdio_dest(&ci, fp);
    ci.image_width = im->w, ci.image_height = im->h;
    ci.input_components = 3, ci.in_color_space = JCS_RGB;
    jpeg_set_defaults(&ci);
    jpeg_set_quality(&ci, 90, TRUE);
    jpeg_start_compress(&ci, TRUE);
    for (int y = 0; y < im->h; y++) {
        JSAMPROW rp = row;
        row8(im, y, row);
        jpeg_write_scanlines(&ci, &rp, 1);
    }
    jpeg_finish_compress(&ci);
    jpeg_destroy_compress(&ci);
    free(row);
    return fclose(fp) == 0;
}

static void put_le(unsigned char *p, unsigned v, int n)
{
    for (int i = 0; i < n; i++) p[i] = (v >> (8 * i)) & 0xff;
}

/* 24-bit BMP: bottom-up rows of BGR, each padded to 4 bytes. */
static int save_bmp(const char *path, const Img *im)
{
    FILE *fp = fopen(path, "wb");
    if (!fp) return 0;
    unsigned stride = (3u * im->w + 3) & ~3u, size = stride * im->h;
    unsigned char hd[54] = { 'B', 'M' };
    put_le(hd + 2, 54 + size, 4), put_le(hd + 10, 54, 4);          /* file size, data offset */
    put_le(hd + 14, 40, 4), put_le(hd + 18, im->w, 4), put_le(hd + 22, im->h, 4);
    put_le(hd + 26, 1, 2), put_le(hd + 28, 24, 2), put_le(hd + 34, size, 4);
    put_le(hd + 38, 2835, 4), put_le(hd + 42, 2835, 4);             /* 72 dpi */
    unsigned char *row = calloc(stride, 1);
    int ok = row && fwrite(hd, 1, 54, fp) == 54;
    for (int y = im->h - 1; ok && y >= 0; y--) {
        row8(im, y, row);
        for (int x = 0; x < im->w; x++) {
            unsigned char t = row[3 * x];
            row[3 * x] = row[3 * x + 2];
            row[3 * x + 2] = t;
        }
        ok = fwrite(row, 1, stride, fp) == stride;
    }
    free(row);
    return (fclose(fp) == 0) & ok;
}

int TUCAM_File_SaveImage(void *h, TUCAM_FILE_SAVE fs)
{
    static const char *const ext[5] = { ".raw", ".tif", ".png", ".jpg", ".bmp" };
    static int (*const save[5])(const char *, const Img *) = {
        save_raw, save_tif, save_png, save_jpg, save_bmp };
    LOCK(c, h);
    unlock(c);
    const TUCAM_FRAME *f = fs.pFrame;
    if (!f || !f->pBuffer || !fs.pstrSavePath || !f->usWidth || !f->usHeight
        || !fmt_bpp(f->ucFormatGet) || !(fs.nSaveFmt & 0x1f))
        return FAIL;
    Img im = { f->usWidth, f->usHeight, f->ucFormatGet == FMT_RAW ? 16 : 8, f->pBuffer };
    size_t n = strlen(fs.pstrSavePath);
    char *path = malloc(n + 5);
    if (!path) return FAIL;
    for (size_t i = 0; i <= n; i++) path[i] = fs.pstrSavePath[i] == '\\' ? '/' : fs.pstrSavePath[i];
    int ok = 1;
    for (int i = 0; i < 5; i++)
        if (fs.nSaveFmt & (1 << i)) {
            strcpy(path + n, ext[i]);
            ok &= save[i](path, &im);
        }
    free(path);
    return ok ? OK : FAIL;
}
