/* Stand-in for the plug-in's native DLL JalnoDorNative.dll: the DirectX 9 render device
 * (NativeDirectX9.cs) and the effect runtime (ToolRuntimeDLL.cs) of the default plug-in.
 * Nothing is rendered and no effect is simulated; it only lets the code run:
 * Initialize and SetRenderTargetWindow succeed, every Create* gives a distinct non-zero handle,
 * the view and projection matrices set are the ones got back (identity at first), the viewport
 * has a fixed size, profile counters are 0, no preview model is ever loaded, Camera_Load reads
 * the cameras of a COLLADA (.dae) file (name, yfov, aspect, near/far, and the instancing node's
 * own matrix or translate; not animation, parent transforms or FBX), other name getters write
 * an empty name, Capture/CaptureFlush write a blank PNG (format 0) or TGA (format 1) of the
 * asked size, and AVICaptureStart/AVICapture/AVICaptureEnd write an uncompressed AVI of blank
 * frames. The callers end every char[]/byte[] name with a zero; only the capture and camera
 * file names and Camera_SetActive's name are read. */
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define VIEW_W 640
#define VIEW_H 480

static int64_t next_handle;
static float view_mtx[16] = {1,0,0,0, 0,1,0,0, 0,0,1,0, 0,0,0,1};
static float proj_mtx[16] = {1,0,0,0, 0,1,0,0, 0,0,1,0, 0,0,0,1};
static int sheet_w = VIEW_W, sheet_h = VIEW_H, sheet_pending;

static int64_t new_handle(void) { return __sync_add_and_fetch(&next_handle, 1); }

/* ---- render device ---- */
int Initialize(int64_t window, int32_t type) { return 1; }
void Unitialize(void) {}
void Lock(void) {}
void Unlock(void) {}
int SetRenderTargetWindow(int64_t window) { return 1; }
uint32_t GetViewportWidth(void) { return VIEW_W; }
uint32_t GetViewportHeight(void) { return VIEW_H; }
void SetDepthTestType(int32_t type) {}
void SetDepthRenderTarget(void) {}
void SetDefaultRenderTarget(void) {}
void Clear(uint8_t r, uint8_t g, uint8_t b, uint8_t a) {}
void Swap(void) {}
int64_t CreateTextureFromPixelData(uint32_t w, uint32_t h, int64_t pixels) { return new_handle(); }
void DeleteTexture(int64_t h) {}
void BindTexture(int64_t h, uint32_t stage, uint32_t min, uint32_t mag, uint32_t mip, uint32_t u, uint32_t v) {}
int64_t CreateVertexBuffer(uint32_t size) { return new_handle(); }
void DeleteVertexBuffer(int64_t h) {}
void LockVertexBuffer(int64_t h, uint32_t size) {}
void UnlockVertexBuffer(int64_t h) {}
void VertexBuffer_PushFloat(int64_t h, float v) {}
void VertexBuffer_PushUint(int64_t h, uint32_t v) {}
void BindVertexBuffer(int64_t h, uint32_t slot, uint32_t offset, uint32_t stride) {}
int64_t CreateIndexBuffer(uint32_t size) { return new_handle(); }
void DeleteIndexBuffer(int64_t h) {}
void LockIndexBuffer(int64_t h, uint32_t size) {}
void UnlockIndexBuffer(int64_t h) {}
void IndexBuffer_PushUShort(int64_t h, uint16_t v) {}
void BindIndexBuffer(int64_t h) {}
void SetDrawPrimitiveType(uint32_t type) {}
void GetViewMatrix(float *m) { memcpy(m, view_mtx, sizeof view_mtx); }
void GetProjectionMatrix(float *m) { memcpy(m, proj_mtx, sizeof proj_mtx); }
void SetViewMatrix(const float *m) { memcpy(view_mtx, m, sizeof view_mtx); }
void SetProjectionMatrix(const float *m) { memcpy(proj_mtx, m, sizeof proj_mtx); }
void Set2DViewMatrix(float x, float y, float z) {}
void Set2DProjectionMatrix(float x, float y, int center_origin, int mapping_window_size) {}
void DrawBegin(void) {}
void DrawEnd(void) {}
void Draw(const float *m, uint32_t count) {}
void SetBlendOperation(uint32_t dst, uint32_t src) {}
void TextBegin(void) {}
void TextEnd(void) {}
void TextSetPosition(int32_t x, int32_t y) {}
void TextSetColor(float r, float g, float b) {}
void TextPutString(const char *text) {}
/* AVI capture: an uncompressed 24-bit AVI of black frames of the asked size, one per AVICapture. */
static FILE *avi;
static int avi_w, avi_h;
static uint32_t avi_frames;

static void le32(FILE *f, uint32_t v) { uint8_t b[4] = {v, v >> 8, v >> 16, v >> 24}; fwrite(b, 1, 4, f); }
static void le32_at(FILE *f, long at, uint32_t v) { fseek(f, at, SEEK_SET); le32(f, v); }
static uint32_t avi_frame_size(void) { return (uint32_t)((avi_w * 3 + 3) & ~3) * avi_h; }

void AVICaptureStart(const char *file, int32_t w, int32_t h, int32_t rate)
{
    char path[4096];
    snprintf(path, sizeof path, "%s", file);
    for (char *c = path; *c; c++) if (*c == '\\') *c = '/';
    avi = fopen(path, "w+b");
    if (!avi) return;
    avi_w = w; avi_h = h; avi_frames = 0;
    uint32_t size = avi_frame_size(), us = rate > 0 ? 1000000 / rate : 0;
    fwrite("RIFF\0\0\0\0AVI LIST", 1, 16, avi); le32(avi, 192); fwrite("hdrlavih", 1, 8, avi); le32(avi, 56);
    uint32_t avih[14] = {us, size * (rate > 0 ? rate : 1), 0, 0x10, 0, 0, 1, size, (uint32_t)w, (uint32_t)h};
    for (int i = 0; i < 14; i++) le32(avi, avih[i]);
    fwrite("LIST", 1, 4, avi); le32(avi, 116); fwrite("strlstrh", 1, 8, avi); le32(avi, 56);
    fwrite("vidsDIB ", 1, 8, avi);
    uint32_t strh[10] = {0, 0, 0, 1, (uint32_t)rate, 0, 0, size, 0xFFFFFFFFu, 0};
    for (int i = 0; i < 10; i++) le32(avi, strh[i]);
    le32(avi, 0); le32(avi, ((uint32_t)h << 16) | (uint16_t)w);
    fwrite("strf", 1, 4, avi); le32(avi, 40);
    uint32_t bih[10] = {40, (uint32_t)w, (uint32_t)h, 1 | (24 << 16), 0, size, 0, 0, 0, 0};
    for (int i = 0; i < 10; i++) le32(avi, bih[i]);
    fwrite("LIST\0\0\0\0movi", 1, 12, avi);
}

void AVICapture(void)
{
    if (!avi) return;
    uint32_t size = avi_frame_size();
    uint8_t *px = calloc(size, 1);
    fwrite("00db", 1, 4, avi); le32(avi, size); fwrite(px, 1, size, avi);
    free(px);
    avi_frames++;
}

void AVICaptureEnd(void)
{
    if (!avi) return;
    uint32_t size = avi_frame_size();
    fwrite("idx1", 1, 4, avi); le32(avi, avi_frames * 16);
    for (uint32_t i = 0; i < avi_frames; i++) { fwrite("00db", 1, 4, avi); le32(avi, 0x10); le32(avi, 4 + i * (size + 8)); le32(avi, size); }
    long end = ftell(avi);
    le32_at(avi, 4, (uint32_t)end - 8);
    le32_at(avi, 48, avi_frames);
    le32_at(avi, 140, avi_frames);
    le32_at(avi, 216, 4 + avi_frames * (size + 8));
    fclose(avi);
    avi = NULL;
}

static uint32_t crc32_of(uint32_t c, const uint8_t *p, size_t n)
{
    c = ~c;
    while (n--) { c ^= *p++; for (int k = 0; k < 8; k++) c = (c >> 1) ^ (0xEDB88320u & -(c & 1)); }
    return ~c;
}

static void put32(uint8_t *p, uint32_t v) { p[0] = v >> 24; p[1] = v >> 16; p[2] = v >> 8; p[3] = v; }

static void png_chunk(FILE *f, const char *type, const uint8_t *data, uint32_t n)
{
    uint8_t b[4];
    put32(b, n); fwrite(b, 1, 4, f);
    fwrite(type, 1, 4, f); fwrite(data, 1, n, f);
    put32(b, crc32_of(crc32_of(0, (const uint8_t *)type, 4), data, n)); fwrite(b, 1, 4, f);
}

/* A black 8-bit grey PNG; the zlib stream holds stored (uncompressed) deflate blocks. */
static void write_png(FILE *f, int w, int h)
{
    size_t raw_n = (size_t)(w + 1) * h, blocks = raw_n / 65535 + 1, z_n = 2 + raw_n + 5 * blocks + 4;
    uint8_t *raw = calloc(raw_n, 1), *z = malloc(z_n), *q = z, hdr[13] = {0};
    uint32_t a = 1, b = 0;
    for (size_t i = 0; i < raw_n; i++) { a = (a + raw[i]) % 65521; b = (b + a) % 65521; }
    *q++ = 0x78; *q++ = 0x01;
    size_t off = 0;
    do {
        size_t len = raw_n - off > 65535 ? 65535 : raw_n - off;
        *q++ = off + len == raw_n; *q++ = len; *q++ = len >> 8; *q++ = ~len; *q++ = ~len >> 8;
        memcpy(q, raw + off, len); q += len; off += len;
    } while (off < raw_n);
    put32(q, (b << 16) | a); q += 4;
    put32(hdr, w); put32(hdr + 4, h); hdr[8] = 8; hdr[9] = 0;
    fwrite("\x89PNG\r\n\x1a\n", 1, 8, f);
    png_chunk(f, "IHDR", hdr, 13);
    png_chunk(f, "IDAT", z, (uint32_t)(q - z));
    png_chunk(f, "IEND", NULL, 0);
    free(raw); free(z);
}

/* A black, opaque, uncompressed 32-bit TGA. */
static void write_tga(FILE *f, int w, int h)
{
    uint8_t hdr[18] = {0, 0, 2}, px[4] = {0, 0, 0, 255};
    hdr[12] = w; hdr[13] = w >> 8; hdr[14] = h; hdr[15] = h >> 8; hdr[16] = 32; hdr[17] = 8;
    fwrite(hdr, 1, 18, f);
    for (long i = 0; i < (long)w * h; i++) fwrite(px, 1, 4, f);
}

static void write_sheet(const char *name, int format)
{
    char path[4096];
    snprintf(path, sizeof path, "%s", name);
    for (char *c = path; *c; c++) if (*c == '\\') *c = '/';
    FILE *f = fopen(path, "wb");
    if (!f) return;
    if (format == 1) write_tga(f, sheet_w, sheet_h); else write_png(f, sheet_w, sheet_h);
    fclose(f);
    sheet_pending = 0;
}

/* The view goes to cell (x, y) of a sheet of atlas_x by atlas_y views; a full sheet is written. */
void Capture(const char *name, int32_t format, int32_t x, int32_t y, int32_t atlas_x, int32_t atlas_y)
{
    sheet_w = VIEW_W * atlas_x; sheet_h = VIEW_H * atlas_y; sheet_pending = 1;
    if (x == atlas_x - 1 && y == atlas_y - 1) write_sheet(name, format);
}

/* Writes the sheet still partly filled, if any. */
void CaptureFlush(const char *name, int32_t format) { if (sheet_pending) write_sheet(name, format); }

/* ---- effect runtime ---- */
void System_Initialize(void) {}
void System_Finalize(void) {}
void ProfileManager_Draw_Reset(void) {}
void ProfileManager_Draw_ResetDraw(void) {}
int32_t ProfileManager_Draw_VertexProcessCount(void) { return 0; }
int32_t ProfileManager_Draw_PrimitiveProcessCount(int32_t i) { return 0; }
int32_t ProfileManager_Draw_TextureSwitchCount(void) { return 0; }
int32_t ProfileManager_Draw_ShaderSwitchCount(void) { return 0; }
int32_t ProfileManager_Draw_VertexArrayDrawCount(void) { return 0; }
int32_t ProfileManager_Memory_AllocatedSize(void) { return 0; }
void ResourceManager_RegisterBmsln(const char *name, const void *bmb) {}
void ResourceManager_UnregisterAllBmsln(void) {}
void ResourceManager_Reload(void) {}
void ResourceManager_SetDatabaseDir(const char *dir) {}
void ResourceManager_SetCacheBaseDir(const char *dir) {}
void RenderStateManager_SetLightDirection(int32_t no, float x, float y, float z) {}
void RenderStateManager_SetLightColor(int32_t no, float r, float g, float b) {}
void RenderStateManager_SetAmbientLightColor(float r, float g, float b) {}
void Fog_SetInfo(int32_t enable, const float *color4, float start, float end, float near_z, float far_z) {}
/* ---- camera: the cameras of a COLLADA (.dae) file ---- */
#define MAX_CAMS 64
#define MAX_DEPTH 64

/* cam: position, target, up vector, aspect, fovY (radians), near and far, as Camera_Update writes. */
typedef struct { char name[512], id[512]; float cam[13]; } Camera;
static Camera cams[MAX_CAMS];
static int cam_count, cam_active;

/* A tag: its name (len chars), its attributes up to stop (the '>'), the text after it. */
typedef struct { const char *name, *attrs, *stop; size_t len; int end, empty; } Tag;

static int tag_is(const Tag *t, const char *name) { return t->len == strlen(name) && !memcmp(t->name, name, t->len); }

/* Moves *p past the next element tag and fills t; skips comments, CDATA, <?...?> and <!...>. */
static int next_tag(const char **p, Tag *t)
{
    const char *s = *p, *e;
    while ((s = strchr(s, '<'))) {
        if (!strncmp(s, "<!--", 4) || !strncmp(s, "<![CDATA[", 9)) {
            if (!(s = strstr(s, s[2] == '-' ? "-->" : "]]>"))) return 0;
            continue;
        }
        char q = 0;
        for (e = s + 1; *e && (q || *e != '>'); e++)
            if (q) { if (*e == q) q = 0; } else if (*e == '"' || *e == '\'') q = *e;
        if (!*e) return 0;
        *p = e + 1;
        if (s[1] == '?' || s[1] == '!') { s = e; continue; }
        t->end = s[1] == '/';
        t->name = s + 1 + t->end;
        t->len = strcspn(t->name, " \t\r\n/>");
        t->attrs = t->name + t->len;
        t->stop = e;
        t->empty = e[-1] == '/';
        return 1;
    }
    return 0;
}

/* Copies attribute key of t (either quote) into out, truncated to n - 1 chars; 0 when t has none. */
static int attr(const Tag *t, const char *key, char *out, size_t n)
{
    const char *s = t->attrs, *ws = " \t\r\n";
    while (s < t->stop) {
        const char *a = s += strspn(s, ws);
        while (s < t->stop && !strchr(" \t\r\n=", *s)) s++;
        size_t alen = s - a;
        s += strspn(s, ws);
        if (s >= t->stop || *s != '=') continue;
        s++; s += strspn(s, ws);
        if (*s != '"' && *s != '\'') continue;
        const char *v = s + 1, *ve = memchr(v, *s, t->stop - v);
        if (!ve) return 0;
        s = ve + 1;
        if (alen == strlen(key) && !memcmp(a, key, alen)) {
            size_t k = (size_t)(ve - v) < n - 1 ? (size_t)(ve - v) : n - 1;
            memcpy(out, v, k); out[k] = 0;
            return 1;
        }
    }
    return 0;
}

/* Reads a decimal number at *s in the C format whatever the process locale; 0 when none. */
static int number(const char **s, float *v)
{
    const char *p = *s + strspn(*s, " \t\r\n");
    double x = 0, f = 1;
    int neg = *p == '-', digits = 0, e = 0;
    if (*p == '-' || *p == '+') p++;
    for (; *p >= '0' && *p <= '9'; p++, digits++) x = x * 10 + (*p - '0');
    if (*p == '.') for (p++; *p >= '0' && *p <= '9'; p++, digits++) x += (*p - '0') * (f /= 10);
    if (!digits) return 0;
    const char *q = *p == 'e' || *p == 'E' ? p + 1 + (p[1] == '-' || p[1] == '+') : p;
    if (q > p && *q >= '0' && *q <= '9') {
        int eneg = p[1] == '-';
        for (p = q; *p >= '0' && *p <= '9'; p++) if (e < 400) e = e * 10 + (*p - '0');
        while (e--) x = eneg ? x / 10 : x * 10;
    }
    *v = (float)(neg ? -x : x);
    *s = p;
    return 1;
}

static int numbers(const char *s, float *v, int n) { int i = 0; while (i < n && number(&s, &v[i])) i++; return i; }

/* Scales v to length 1. */
static void unit(float *v)
{
    float d = sqrtf(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
    if (d > 0) for (int i = 0; i < 3; i++) v[i] /= d;
}

/* Poses c from the node's row-major matrix m: it looks down its -Z axis with +Y up. */
static void set_pose(Camera *c, const float *m)
{
    float z[3] = {m[2], m[6], m[10]}, y[3] = {m[1], m[5], m[9]};
    unit(z); unit(y);
    for (int i = 0; i < 3; i++) { c->cam[i] = m[4 * i + 3]; c->cam[3 + i] = c->cam[i] - z[i]; c->cam[6 + i] = y[i]; }
}

/* The <camera> elements: name (else id), yfov in degrees, aspect_ratio, znear, zfar. */
static void read_cameras(const char *p)
{
    static const float fixed[13] = {0, 0, 0, 0, 0, -1, 0, 1, 0, (float)VIEW_W / VIEW_H, 0.785398f, 1, 1000};
    Camera *c = NULL;
    Tag t;
    float v;
    while (next_tag(&p, &t)) {
        if (tag_is(&t, "camera")) {
            c = NULL;
            if (t.end || cam_count == MAX_CAMS) continue;
            c = &cams[cam_count++];
            memcpy(c->cam, fixed, sizeof fixed);
            if (!attr(&t, "id", c->id, sizeof c->id)) c->id[0] = 0;
            if (!attr(&t, "name", c->name, sizeof c->name)) strcpy(c->name, c->id);
            if (t.empty) c = NULL;
        } else if (c && !t.end && !t.empty) {
            const char *body = t.stop + 1;
            if (tag_is(&t, "yfov") && numbers(body, &v, 1)) c->cam[10] = v * (float)(3.14159265358979 / 180);
            else if (tag_is(&t, "aspect_ratio") && numbers(body, &v, 1) && v > 0) c->cam[9] = v;
            else if (tag_is(&t, "znear") && numbers(body, &v, 1)) c->cam[11] = v;
            else if (tag_is(&t, "zfar") && numbers(body, &v, 1)) c->cam[12] = v;
        }
    }
}

/* Poses each camera instanced by a <node> from that node's own <matrix>, else its <translate>. */
static void read_nodes(const char *p)
{
    struct { float m[16]; int has_m, has_t; uint64_t cams; } nodes[MAX_DEPTH], *n;
    int depth = 0;
    char url[513];
    float v[16];
    Tag t;
    while (next_tag(&p, &t)) {
        const char *body = t.empty ? "" : t.stop + 1;
        n = depth > 0 && depth <= MAX_DEPTH ? &nodes[depth - 1] : NULL;
        if (tag_is(&t, "node") && t.end) {
            if (n) for (int i = 0; i < cam_count; i++) if (n->cams >> i & 1) set_pose(&cams[i], n->m);
            if (depth > 0) depth--;
        } else if (tag_is(&t, "node") && !t.empty) {
            if (++depth > MAX_DEPTH) continue;
            n = &nodes[depth - 1];
            memset(n, 0, sizeof *n);
            n->m[0] = n->m[5] = n->m[10] = n->m[15] = 1;
        } else if (!n || t.end) {
            continue;
        } else if (tag_is(&t, "matrix") && numbers(body, v, 16) == 16) {
            memcpy(n->m, v, sizeof v);
            n->has_m = 1;
        } else if (tag_is(&t, "translate") && !n->has_m && !n->has_t && numbers(body, v, 3) == 3) {
            n->m[3] = v[0]; n->m[7] = v[1]; n->m[11] = v[2];
            n->has_t = 1;
        } else if (tag_is(&t, "instance_camera") && attr(&t, "url", url, sizeof url) && url[0] == '#') {
            for (int i = 0; i < cam_count; i++) if (cams[i].id[0] && !strcmp(cams[i].id, url + 1)) n->cams |= 1ull << i;
        }
    }
}

void Camera_Release(void) { cam_count = cam_active = 0; }

void Camera_Load(const char *file)
{
    Camera_Release();
    FILE *f = fopen(file, "rb");
    /* The caller strips the root of a Linux path with "file:///": "/tmp/a.dae" comes as "tmp/a.dae". */
    if (!f && file[0] != '/') {
        char path[4096];
        snprintf(path, sizeof path, "/%s", file);
        f = fopen(path, "rb");
    }
    if (!f) return;
    char *text = NULL;
    long size = fseek(f, 0, SEEK_END) ? -1 : ftell(f); /* LONG_MAX for a directory */
    if (size >= 0 && size < 1L << 30 && !fseek(f, 0, SEEK_SET) && (text = malloc(size + 1))) {
        text[fread(text, 1, size, f)] = 0;
        read_cameras(text);
        read_nodes(text);
        free(text);
    }
    fclose(f);
}

/* The active camera, which does not move with the frame; a fixed camera when none is loaded. */
void Camera_Update(int64_t result, float frame)
{
    const float cam[13] = {0, 0, 10, 0, 0, 0, 0, 1, 0, (float)VIEW_W / VIEW_H, 0.785398f, 1, 1000};
    memcpy((void *)(intptr_t)result, cam_count ? cams[cam_active].cam : cam, sizeof cam);
}
int Camera_IsLoaded(void) { return cam_count > 0; }
int32_t Camera_GetCount(void) { return cam_count; }
void Camera_GetName(int32_t index, char *result)
{
    snprintf(result, 512, "%s", index >= 0 && index < cam_count ? cams[index].name : "");
}
void Camera_SetActive(const char *name)
{
    for (int i = 0; i < cam_count; i++) if (!strcmp(cams[i].name, name)) { cam_active = i; return; }
}
int PreviewModel_IsLoaded(const uint8_t *file) { return 0; }
void PreviewModel_Load(const uint8_t *file) {}
void PreviewModel_LoadAnimation(const uint8_t *file, const uint8_t *motion) {}
void PreviewModel_Update(const uint8_t *file, int32_t frame, int visible, const float *m) {}
void PreviewModel_Draw(const uint8_t *file) {}
void PreviewModel_Unload(const uint8_t *file) {}
int32_t PreviewModel_GetBoneCount(const uint8_t *file) { return 0; }
int32_t PreviewModel_GetChildBoneCount(const uint8_t *file, int32_t index, int recursive) { return 0; }
void PreviewModel_GetBoneName(const uint8_t *file, int32_t index, char *name) { name[0] = 0; }
int PreviewModel_GetBoneTransform(const uint8_t *file, const char *target, int32_t frame, void *m) { return 0; }
uint64_t System_CreateEffect(const void *bmb) { return (uint64_t)new_handle(); }
void System_ReleaseEffect(uint64_t effect) {}
void Effect_Update(uint64_t effect, const float *m, const float *view, float scale, float dt) {}
void Effect_Draw(uint64_t effect, const float *m, const float *view, const float *proj, int wireframe) {}
