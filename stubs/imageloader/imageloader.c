/* Stand-in for the image loader's native DLL (TalneMexNative.dll, called by 006's Loader.cs):
 * decodes TGA (uncompressed and RLE, 24 and 32 bits) and DDS (uncompressed RGB with bit masks,
 * DXT1, DXT3, DXT5) into top-down 32bpp BGRA rows. type 1 = .dds, 2 = .tga; file names arrive as
 * zero-terminated UTF-16. A file that can't be decoded gives the size 0 x 0. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t char16;

/* UTF-16 to UTF-8; '\' is read as a path separator when the name as given can't be opened. */
static unsigned char *read_file(const char16 *name, size_t *len)
{
    size_t n = 0, o = 0;
    if (!name) return NULL;
    while (name[n]) n++;
    char *path = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = name[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && name[i + 1] >= 0xDC00 && name[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (name[++i] - 0xDC00);
        if (c < 0x80) path[o++] = (char)c;
        else if (c < 0x800) { path[o++] = (char)(0xC0 | c >> 6); path[o++] = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { path[o++] = (char)(0xE0 | c >> 12); path[o++] = (char)(0x80 | (c >> 6 & 0x3F)); path[o++] = (char)(0x80 | (c & 0x3F)); }
        else { path[o++] = (char)(0xF0 | c >> 18); path[o++] = (char)(0x80 | (c >> 12 & 0x3F)); path[o++] = (char)(0x80 | (c >> 6 & 0x3F)); path[o++] = (char)(0x80 | (c & 0x3F)); }
    }
    path[o] = 0;
    FILE *f = fopen(path, "rb");
    if (!f) {
        for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
        f = fopen(path, "rb");
    }
    free(path);
    if (!f) return NULL;
    unsigned char *data = NULL;
    if (fseek(f, 0, SEEK_END) == 0) {
        long size = ftell(f);
        if (size > 0 && fseek(f, 0, SEEK_SET) == 0 && (data = malloc((size_t)size)) && fread(data, 1, (size_t)size, f) != (size_t)size) {
            free(data); data = NULL;
        }
        *len = size > 0 ? (size_t)size : 0;
    }
    fclose(f);
    return data;
}

static uint32_t u16(const unsigned char *p) { return p[0] | p[1] << 8; }
static uint32_t u32(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

/* ---- TGA ---- */

static int decode_tga(const unsigned char *d, size_t len, int *w, int *h, unsigned char *out)
{
    if (len < 18) return 0;
    int type = d[2], bpp = d[16], desc = d[17];
    *w = (int)u16(d + 12); *h = (int)u16(d + 14);
    if ((type != 2 && type != 10) || (bpp != 24 && bpp != 32) || *w == 0 || *h == 0) return 0;
    size_t pos = 18 + d[0], bytes = (size_t)bpp / 8, count = (size_t)*w * (size_t)*h;
    if (d[1]) pos += u16(d + 5) * (size_t)((d[7] + 7) / 8);
    if (!out) return 1;
    unsigned char px[4] = { 0, 0, 0, 255 };
    size_t run = 0, raw = 0;
    for (size_t i = 0; i < count; i++) {
        if (type == 10 && run == 0 && raw == 0) {
            if (pos >= len) return 0;
            unsigned char head = d[pos++];
            if (head & 0x80) {
                if (pos + bytes > len) return 0;
                memcpy(px, d + pos, bytes); pos += bytes;
                run = (head & 0x7F) + 1u;
            } else raw = head + 1u;
        }
        if (run) run--;
        else {
            if (pos + bytes > len) return 0;
            memcpy(px, d + pos, bytes); pos += bytes;
            if (raw) raw--;
        }
        size_t x = i % (size_t)*w, y = i / (size_t)*w;
        if (desc & 0x10) x = (size_t)*w - 1 - x;      /* stored right to left */
        if (!(desc & 0x20)) y = (size_t)*h - 1 - y;   /* stored bottom-up */
        memcpy(out + (y * (size_t)*w + x) * 4, px, 4);
    }
    return 1;
}

/* ---- DDS ---- */

static void rgb565(uint32_t v, unsigned char *c)
{
    uint32_t r = v >> 11 & 31, g = v >> 5 & 63, b = v & 31;
    c[0] = (unsigned char)(b << 3 | b >> 2); c[1] = (unsigned char)(g << 2 | g >> 4); c[2] = (unsigned char)(r << 3 | r >> 2); c[3] = 255;
}

/* One 4x4 block: colours (8 bytes at c) and, for DXT3/5, alpha (8 bytes at a). */
static void dxt_block(const unsigned char *c, const unsigned char *a, int fmt, unsigned char texel[16][4])
{
    unsigned char pal[4][4];
    uint32_t c0 = u16(c), c1 = u16(c + 2), bits = u32(c + 4);
    rgb565(c0, pal[0]); rgb565(c1, pal[1]);
    for (int k = 0; k < 3; k++) {
        if (fmt != 1 || c0 > c1) {
            pal[2][k] = (unsigned char)((2 * pal[0][k] + pal[1][k]) / 3);
            pal[3][k] = (unsigned char)((pal[0][k] + 2 * pal[1][k]) / 3);
        } else {
            pal[2][k] = (unsigned char)((pal[0][k] + pal[1][k]) / 2);
            pal[3][k] = 0;
        }
    }
    pal[2][3] = 255; pal[3][3] = (fmt != 1 || c0 > c1) ? 255 : 0;
    for (int i = 0; i < 16; i++) memcpy(texel[i], pal[bits >> (2 * i) & 3], 4);
    if (fmt == 3) {
        for (int i = 0; i < 16; i++) { int v = a[i / 2] >> (4 * (i & 1)) & 15; texel[i][3] = (unsigned char)(v << 4 | v); }
    } else if (fmt == 5) {
        unsigned char al[8] = { a[0], a[1] };
        for (int k = 1; k < 7; k++)
            al[k + 1] = a[0] > a[1] ? (unsigned char)(((7 - k) * a[0] + k * a[1]) / 7)
                      : k < 5 ? (unsigned char)(((5 - k) * a[0] + k * a[1]) / 5) : (k == 5 ? 0 : 255);
        uint64_t idx = 0;
        for (int k = 0; k < 6; k++) idx |= (uint64_t)a[2 + k] << (8 * k);
        for (int i = 0; i < 16; i++) texel[i][3] = al[idx >> (3 * i) & 7];
    }
}

/* Position and width of a channel mask, for scaling its value to 8 bits. */
static unsigned char channel(uint32_t v, uint32_t mask, unsigned char none)
{
    if (!mask) return none;
    int shift = 0, bits = 0;
    while (!(mask >> shift & 1)) shift++;
    while (shift + bits < 32 && (mask >> (shift + bits) & 1)) bits++;
    uint32_t c = (v & mask) >> shift, max = bits >= 32 ? 0xFFFFFFFFu : (1u << bits) - 1;
    return (unsigned char)((uint64_t)c * 255 / max);
}

static int decode_dds(const unsigned char *d, size_t len, int *w, int *h, unsigned char *out)
{
    if (len < 128 || memcmp(d, "DDS ", 4) != 0) return 0;
    *h = (int)u32(d + 12); *w = (int)u32(d + 16);
    uint32_t pf = u32(d + 80), bitcount = u32(d + 88);
    if (*w <= 0 || *h <= 0 || *w > 65536 || *h > 65536) return 0;
    size_t W = (size_t)*w, H = (size_t)*h;
    const unsigned char *p = d + 128;
    int fmt = 0;
    if (pf & 0x4) { /* DDPF_FOURCC */
        if (!memcmp(d + 84, "DXT1", 4)) fmt = 1;
        else if (!memcmp(d + 84, "DXT2", 4) || !memcmp(d + 84, "DXT3", 4)) fmt = 3;
        else if (!memcmp(d + 84, "DXT4", 4) || !memcmp(d + 84, "DXT5", 4)) fmt = 5;
        else return 0;
        size_t bw = (W + 3) / 4, bh = (H + 3) / 4, bsize = fmt == 1 ? 8 : 16;
        if (len - 128 < bw * bh * bsize) return 0;
        if (!out) return 1;
        for (size_t by = 0; by < bh; by++)
            for (size_t bx = 0; bx < bw; bx++, p += bsize) {
                unsigned char texel[16][4];
                dxt_block(fmt == 1 ? p : p + 8, p, fmt, texel);
                for (size_t i = 0; i < 16; i++) {
                    size_t x = bx * 4 + i % 4, y = by * 4 + i / 4;
                    if (x < W && y < H) memcpy(out + (y * W + x) * 4, texel[i], 4);
                }
            }
        return 1;
    }
    if (!(pf & 0x40) || (bitcount != 16 && bitcount != 24 && bitcount != 32)) return 0; /* DDPF_RGB */
    size_t bytes = bitcount / 8;
    if (len - 128 < W * H * bytes) return 0;
    if (!out) return 1;
    uint32_t amask = (pf & 0x1) ? u32(d + 104) : 0; /* DDPF_ALPHAPIXELS */
    for (size_t i = 0; i < W * H; i++, p += bytes) {
        uint32_t v = 0;
        for (size_t k = 0; k < bytes; k++) v |= (uint32_t)p[k] << (8 * k);
        unsigned char *o = out + i * 4;
        o[0] = channel(v, u32(d + 100), 0); o[1] = channel(v, u32(d + 96), 0);
        o[2] = channel(v, u32(d + 92), 0); o[3] = channel(v, amask, 255);
    }
    return 1;
}

static int decode(int type, const char16 *file, int *w, int *h, unsigned char *out)
{
    size_t len = 0;
    unsigned char *d = read_file(file, &len);
    int ok = 0;
    if (d) ok = type == 1 ? decode_dds(d, len, w, h, out) : type == 2 ? decode_tga(d, len, w, h, out) : 0;
    free(d);
    return ok;
}

/* The size is reported only when the whole image decodes. */
void GetImageSize(int type, const char16 *file, int *width, int *height)
{
    int w = 0, h = 0, ok = 0;
    if (decode(type, file, &w, &h, NULL)) {
        unsigned char *tmp = malloc((size_t)w * (size_t)h * 4);
        ok = tmp && decode(type, file, &w, &h, tmp);
        free(tmp);
    }
    *width = ok ? w : 0; *height = ok ? h : 0;
}

void WritePixelData(int type, const char16 *file, void *bgra)
{
    int w = 0, h = 0;
    decode(type, file, &w, &h, bgra);
}
