/* Stand-in for the fingerprint module's library FingerPrint.dll (the EM* calls of CeControlLib.publicClass).
 * Device folder files:
 *   finger.txt              the finger on the sensor: its first line names the finger (any text); absent or
 *                           empty = no finger. The same name always gives the same 512-byte template.
 *   fingerprints/<page>.bin the module's template library: 512 bytes per stored page (0-999), kept by
 *                           EMStorChar, read by EMSearch, removed by EMEmpty.
 * The image buffer and the two character buffers are the module's RAM (lost on EMFingerFree).
 * EMUpImage writes the captured image as a blank 64x64 bitmap to the path given. */
#include "device.h"
#include <dirent.h>
#include <sys/stat.h>
#include <unistd.h>

#define TPL 512
#define PAGES 1000

static int opened;
static int has_image;
static uint8_t image[TPL];
static uint8_t chars[2][TPL];
static int has_char[2];

static int buf_index(int buffer) { return buffer == 2 ? 1 : buffer == 1 ? 0 : -1; }

static const char *page_name(int page, char *rel, size_t n)
{
    char p[1024];
    mkdir(dev_path("fingerprints", p, sizeof p), 0777);
    snprintf(rel, n, "fingerprints/%d.bin", page);
    return rel;
}

int EMFingerInit(int port, int baud)
{
    opened = port > 0 && baud > 0;
    has_image = has_char[0] = has_char[1] = 0;
    return opened;
}

int EMFingerFree(void)
{
    opened = has_image = has_char[0] = has_char[1] = 0;
    return 1;
}

/* Captures the finger on the sensor: the image is derived from the finger's name (FNV-1a seeding xorshift). */
int EMGetImage(void)
{
    char name[256];
    has_image = 0;
    if (!opened) return 0;
    int len = dev_read("finger.txt", name, sizeof name - 1);
    if (len <= 0) return 0;
    name[len] = 0;
    name[strcspn(name, "\r\n")] = 0;
    if (!*name) return 0;
    uint32_t h = 2166136261u;
    for (const char *s = name; *s; s++) h = (h ^ (uint8_t)*s) * 16777619u;
    for (int i = 0; i < TPL; i++) {
        h ^= h << 13; h ^= h >> 17; h ^= h << 5;
        image[i] = (uint8_t)h;
    }
    has_image = 1;
    return 1;
}

/* Generates the template of the captured image into character buffer 1 or 2. */
int EMGenChar(int buffer)
{
    int b = buf_index(buffer);
    if (!opened || b < 0 || !has_image) return 0;
    memcpy(chars[b], image, TPL);
    has_char[b] = 1;
    return 1;
}

/* Merges the two buffers into one model (in both buffers); two captures of different fingers do not merge. */
int EMRegModel(void)
{
    if (!opened || !has_char[0] || !has_char[1] || memcmp(chars[0], chars[1], TPL)) return 0;
    return 1;
}

int EMStorChar(int buffer, int page)
{
    char rel[64];
    int b = buf_index(buffer);
    if (!opened || b < 0 || !has_char[b] || page < 0 || page >= PAGES) return 0;
    return dev_write(page_name(page, rel, sizeof rel), chars[b], TPL) == 0;
}

int EMUpChar(int buffer, uint8_t *data)
{
    int b = buf_index(buffer);
    if (!opened || b < 0 || !has_char[b] || !data) return 0;
    memcpy(data, chars[b], TPL);
    return 1;
}

int EMDownChar(int buffer, const uint8_t *data)
{
    int b = buf_index(buffer);
    if (!opened || b < 0 || !data) return 0;
    memcpy(chars[b], data, TPL);
    has_char[b] = 1;
    return 1;
}

/* Searches pages start .. start+count-1 for the buffer's template; the score is the number of equal
 * bytes (512 for the same finger); a page matches from half of them on, the best one is returned. */
int EMSearch(int buffer, int start, int count, int *pageId, int *score)
{
    char rel[64];
    uint8_t t[TPL];
    int b = buf_index(buffer), best = -1, bestScore = 0;
    if (!opened || b < 0 || !has_char[b]) return 0;
    for (int p = start < 0 ? 0 : start; p < start + count && p < PAGES; p++) {
        if (dev_read(page_name(p, rel, sizeof rel), t, TPL) != TPL) continue;
        int s = 0;
        for (int i = 0; i < TPL; i++) s += t[i] == chars[b][i];
        if (s > bestScore) { bestScore = s; best = p; }
    }
    if (best < 0 || bestScore < TPL / 2) return 0;
    if (pageId) pageId[0] = best;
    if (score) score[0] = bestScore;
    return 1;
}

static int each_page(int remove)
{
    char p[1024], f[1024 + 260];
    int n = 0;
    DIR *d = opendir(dev_path("fingerprints", p, sizeof p));
    if (!d) return 0;
    for (struct dirent *e; (e = readdir(d));) {
        if (!strstr(e->d_name, ".bin")) continue;
        n++;
        if (remove) { snprintf(f, sizeof f, "%s/%s", p, e->d_name); unlink(f); }
    }
    closedir(d);
    return n;
}

int EMEmpty(void)
{
    if (!opened) return 0;
    each_page(1);
    return 1;
}

int EMValidTempleteNum(int *count)
{
    if (!opened || !count) return 0;
    count[0] = each_page(0);
    return 1;
}

/* Uploads the captured image to a bitmap file; the path is a device path (UTF-16, backslashes). */
int EMUpImage(int mode, const uint16_t *path, int *len)
{
    char p[1024];
    size_t n = 0;
    if (!opened || !has_image || !path) return 0;
    for (; *path && n < sizeof p - 4; path++) {
        uint16_t c = *path;
        if (c == '\\') p[n++] = '/';
        else if (c < 0x80) p[n++] = (char)c;
        else if (c < 0x800) { p[n++] = (char)(0xC0 | c >> 6); p[n++] = (char)(0x80 | (c & 0x3F)); }
        else { p[n++] = (char)(0xE0 | c >> 12); p[n++] = (char)(0x80 | (c >> 6 & 0x3F)); p[n++] = (char)(0x80 | (c & 0x3F)); }
    }
    p[n] = 0;
    enum { W = 64, H = 64, SIZE = 54 + W * H * 3 };
    static uint8_t bmp[SIZE];
    memset(bmp, 0xFF, sizeof bmp);
    memset(bmp, 0, 54);
    uint32_t hdr[][2] = { {2, SIZE}, {10, 54}, {14, 40}, {18, W}, {22, H}, {34, W * H * 3} };
    bmp[0] = 'B'; bmp[1] = 'M';
    for (size_t i = 0; i < sizeof hdr / sizeof hdr[0]; i++) memcpy(bmp + hdr[i][0], &hdr[i][1], 4);
    bmp[26] = 1; bmp[28] = 24; /* planes, bits per pixel */
    FILE *f = fopen(p, "wb");
    if (!f) return 0;
    fwrite(bmp, 1, SIZE, f);
    fclose(f);
    if (len) len[0] = SIZE;
    return 1;
}
