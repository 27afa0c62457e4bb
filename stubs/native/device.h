/* Shared helpers of the native stand-ins: everything the simulated hardware "sees" or keeps
 * lives in plain files in the device folder named by the environment variable PDA_DEVICE_DIR. */
#ifndef DEVICE_H
#define DEVICE_H
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

/* Full path of a file in the device folder. */
static inline const char *dev_path(const char *name, char *buf, size_t n)
{
    const char *dir = getenv("PDA_DEVICE_DIR");
    snprintf(buf, n, "%s/%s", dir && *dir ? dir : "/tmp/pda-device", name);
    return buf;
}

/* Reads a whole device file into buf (at most n bytes); returns its length, -1 when absent. */
static inline int dev_read(const char *name, void *buf, size_t n)
{
    char p[1024];
    FILE *f = fopen(dev_path(name, p, sizeof p), "rb");
    if (!f) return -1;
    int len = (int)fread(buf, 1, n, f);
    fclose(f);
    return len;
}

/* Replaces a device file with len bytes; returns 0 on success. */
static inline int dev_write(const char *name, const void *buf, size_t len)
{
    char p[1024];
    FILE *f = fopen(dev_path(name, p, sizeof p), "wb");
    if (!f) return -1;
    fwrite(buf, 1, len, f);
    fclose(f);
    return 0;
}

/* Reads a whole number kept in a device file, def when absent. */
static inline int dev_read_int(const char *name, int def)
{
    char b[32];
    int len = dev_read(name, b, sizeof b - 1);
    if (len <= 0) return def;
    b[len] = 0;
    return atoi(b);
}

static inline void dev_write_int(const char *name, int v)
{
    char b[32];
    dev_write(name, b, (size_t)snprintf(b, sizeof b, "%d\n", v));
}

/* Takes the first line of a device file (a queue such as the barcodes under the scanner) into
 * line without its end of line; the rest stays for the next call. Returns its length, -1 when empty. */
static inline int dev_take_line(const char *name, char *line, size_t n)
{
    char all[65536];
    int len = dev_read(name, all, sizeof all - 1);
    if (len <= 0) return -1;
    all[len] = 0;
    char *nl = strchr(all, '\n');
    size_t l = nl ? (size_t)(nl - all) : (size_t)len;
    if (l && all[l - 1] == '\r') l--;
    if (l >= n) l = n - 1;
    memcpy(line, all, l);
    line[l] = 0;
    const char *rest = nl ? nl + 1 : all + len;
    dev_write(name, rest, strlen(rest));
    return (int)l;
}

/* Parses hex digits (spaces allowed) into out; returns the byte count. */
static inline int dev_hex(const char *s, uint8_t *out, int max)
{
    int n = 0, hi = -1;
    for (; *s && n < max; s++) {
        int v;
        if (*s >= '0' && *s <= '9') v = *s - '0';
        else if (*s >= 'a' && *s <= 'f') v = *s - 'a' + 10;
        else if (*s >= 'A' && *s <= 'F') v = *s - 'A' + 10;
        else continue;
        if (hi < 0) hi = v; else { out[n++] = (uint8_t)(hi << 4 | v); hi = -1; }
    }
    return n;
}
#endif
