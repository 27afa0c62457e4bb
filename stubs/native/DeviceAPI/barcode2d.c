/* Stand-in for the handheld's 2D scan engine in DeviceAPI.dll (Barcode2D_init/_scan/_free).
 * Device-folder files:
 *   barcode2d.txt    the barcodes under the 2D scanner, one per line; each scan takes the first line.
 *                    A line is the barcode's bytes as written; a line "hex:<hex digits>" gives raw bytes
 *                    (for GB2312 or UTF-16 codes). No line left: the scan reads nothing (returns 0).
 *   barcode2d_power  1 while the engine is powered (init), 0 after free; a powered-off engine scans nothing. */
#include "device.h"

int Barcode2D_init(void)
{
    dev_write_int("barcode2d_power", 1);
    return 1;
}

void Barcode2D_free(void)
{
    dev_write_int("barcode2d_power", 0);
}

/* Copies the next barcode into data (at most len bytes); returns its length, 0 when none was read. */
int Barcode2D_scan(uint8_t *data, int len)
{
    char line[8192];
    if (dev_read_int("barcode2d_power", 0) != 1 || len <= 0) return 0;
    int n = dev_take_line("barcode2d.txt", line, sizeof line);
    if (n <= 0) return 0;
    if (strncmp(line, "hex:", 4) == 0) return dev_hex(line + 4, data, len);
    if (n > len) n = len;
    memcpy(data, line, (size_t)n);
    return n;
}
