/* Stand-in for the 1D barcode scanner of the handheld's DeviceAPI.dll (Barcode1D_init, Barcode1D_scan,
 * Barcode1D_free).
 * Device folder:
 *   barcode1d.txt  the barcodes "under the scanner", one per line; each scan takes the first line
 *                  (an empty line or no file: nothing read). At most 63 bytes of a line are read.
 * The scanner reads only between Barcode1D_init and Barcode1D_free. */
#include "device.h"

static int powered;

int Barcode1D_init(void)
{
    powered = 1;
    return 1;
}

/* Copies the next barcode to data (from index 0); returns its length, 0 when nothing is read. */
int Barcode1D_scan(unsigned char *data)
{
    char line[64];
    if (!powered) return 0;
    int len = dev_take_line("barcode1d.txt", line, sizeof line);
    if (len <= 0) return 0;
    memcpy(data, line, (size_t)len);
    return len;
}

void Barcode1D_free(void)
{
    powered = 0;
}
