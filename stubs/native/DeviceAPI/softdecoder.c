/* Stands in for the 2D soft decoder of DeviceAPI.dll (camera + decoding library):
 * SoftDecoding_Init, SoftDecoding_Select_ScanMode, SoftDecoding_Deinit, SoftDecoding_Scan,
 * SoftDecoding_BarcodeType_OnOff.
 *
 * Device folder files:
 *   softdecoder_view.txt   (read)  the barcode in front of the camera: one line
 *                          "<symbology id> <data as hex bytes>", e.g. "293 48 69" for a QR code "Hi".
 *                          Absent or empty: nothing in view. The barcode stays in view until removed.
 *   softdecoder_types.txt  (kept)  the decoder's symbology settings, a line "<id> <value>" each;
 *                          value 0 = off. Init rewrites it with the symbologies on by default.
 * A scan waits up to its timeout for a barcode whose symbology is on; it returns the symbology id
 * (2 bytes, low byte first) followed by the data, and the count of both in readSize[0].
 */
#include <unistd.h>
#include "device.h"

#define VIEW "softdecoder_view.txt"
#define TYPES "softdecoder_types.txt"
#define MAXTYPES 1024

static int opened;
/* Code 39, UPC-A, UPC-E, EAN-13, EAN-8, Interleaved 2 of 5, Code 128, PDF417, Data Matrix, QR, MaxiCode, Aztec */
static const int defaults[] = { 0, 1, 2, 3, 4, 6, 8, 15, 292, 293, 294, 574 };

static int load_types(int *ids, int *vals)
{
    char buf[16384];
    int len = dev_read(TYPES, buf, sizeof buf - 1), n = 0, off = 0, used;
    if (len <= 0) return 0;
    buf[len] = 0;
    while (n < MAXTYPES && sscanf(buf + off, "%d %d%n", &ids[n], &vals[n], &used) == 2) { off += used; n++; }
    return n;
}

static void save_types(const int *ids, const int *vals, int n)
{
    char buf[16384];
    int len = 0;
    for (int i = 0; i < n; i++) len += snprintf(buf + len, sizeof buf - len, "%d %d\n", ids[i], vals[i]);
    dev_write(TYPES, buf, len);
}

int SoftDecoding_Init(void)
{
    int vals[sizeof defaults / sizeof defaults[0]];
    int n = sizeof defaults / sizeof defaults[0];
    for (int i = 0; i < n; i++) vals[i] = 1;
    save_types(defaults, vals, n);
    opened = 1;
    return 1;
}

int SoftDecoding_Select_ScanMode(void) { return opened; }

int SoftDecoding_Deinit(void)
{
    opened = 0;
    return 1;
}

/* cmd: symbology id (4 bytes, low byte first), 1, setting (0 = off) */
int SoftDecoding_BarcodeType_OnOff(const uint8_t *cmd, int len)
{
    static int ids[MAXTYPES], vals[MAXTYPES];
    if (!opened || len < 6 || cmd[4] != 1) return 0;
    int id = cmd[0] | cmd[1] << 8 | cmd[2] << 16 | cmd[3] << 24, n = load_types(ids, vals), i;
    for (i = 0; i < n && ids[i] != id; i++) ;
    if (i == n) { if (n == MAXTYPES) return 0; ids[n++] = id; }
    vals[i] = cmd[5];
    save_types(ids, vals, n);
    return 1;
}

/* Decodes the barcode in view when its symbology is on; returns its length, -1 when none. */
static int decode(uint8_t *buf, int size)
{
    static int ids[MAXTYPES], vals[MAXTYPES];
    char line[8192];
    int id, used, l = dev_read(VIEW, line, sizeof line - 1);
    if (l <= 0) return -1;
    line[l] = 0;
    line[strcspn(line, "\r\n")] = 0;
    if (sscanf(line, "%d%n", &id, &used) != 1 || size < 2) return -1;
    int n = load_types(ids, vals), on = 0;
    for (int i = 0; i < n; i++) if (ids[i] == id) on = vals[i] != 0;
    if (!on) return -1;
    buf[0] = (uint8_t)id;
    buf[1] = (uint8_t)(id >> 8);
    return 2 + dev_hex(line + used, buf + 2, size - 2);
}

int SoftDecoding_Scan(uint32_t timeoutMs, uint8_t *buf, int size, uint32_t *readSize)
{
    if (!opened) return 0;
    for (uint32_t waited = 0;; waited += 50) {
        int len = decode(buf, size);
        if (len >= 0) { readSize[0] = (uint32_t)len; return 1; }
        if (waited >= timeoutMs) return 0;
        usleep(50000);
    }
}
