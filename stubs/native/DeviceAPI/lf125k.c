/* Stands in for the 125 kHz (LF) reader functions of DeviceAPI.dll: EM125k_init, EM125k_free,
 * EM125k_read and EM125k_UID_REQ. Device-folder files:
 *   lf125k_open  (written) "1" while the module is open, "0" after it is freed
 *   lf125k_tag   the tag in the reader's field (absent or empty = none), one line:
 *                  EM <hex ID>                               an EM ID card, e.g. "EM 0A1B2C3D4E"
 *                  HITAG <hex UID>                           a HiTag, e.g. "HITAG 1A2B3C4D"
 *                  FDX|HDX <country> <national> [reserved]   an animal tag, decimal numbers
 * A read fills the buffer with [0] = length, then the ID; an animal tag gives length 12, the
 * National ID at 1-8 and the Country ID at 9-10 and Reserved at 11-12, little-endian.
 * Status 0 = read, 2 = nothing received (no tag of that kind), 5 = module not open. */
#include "device.h"

static const char *kinds[] = { "EM", "FDX", "HDX" };

static void put_le(uint8_t *p, unsigned long long v, int n)
{
    for (int i = 0; i < n; i++, v >>= 8) p[i] = (uint8_t)v;
}

/* The tag's kind and the rest of its line; -1 when there is none. */
static int tag(char *kind, char *rest)
{
    char line[512];
    int len = dev_read("lf125k_tag", line, sizeof line - 1);
    if (len <= 0) return -1;
    line[len] = 0;
    rest[0] = 0;
    return sscanf(line, "%15s %[^\r\n]", kind, rest) >= 1 ? 0 : -1;
}

int EM125k_init(void)
{
    dev_write_int("lf125k_open", 1);
    return 1;
}

int EM125k_free(void)
{
    dev_write_int("lf125k_open", 0);
    return 1;
}

int EM125k_read(int iMode, uint8_t *pszData)
{
    char kind[16], rest[500];
    if (dev_read_int("lf125k_open", 0) != 1) return 5;
    if (iMode < 0 || iMode > 2) return 3;
    if (tag(kind, rest) != 0 || strcmp(kind, kinds[iMode]) != 0) return 2;
    if (iMode == 0) {
        pszData[0] = (uint8_t)dev_hex(rest, pszData + 1, 254);
        return 0;
    }
    unsigned long long national = 0;
    int country = 0, reserved = 0;
    if (sscanf(rest, "%d %llu %d", &country, &national, &reserved) < 2) return 2;
    memset(pszData, 0, 13);
    pszData[0] = 12;
    put_le(pszData + 1, national, 8);
    put_le(pszData + 9, (unsigned)country, 2);
    put_le(pszData + 11, (unsigned)reserved, 2);
    return 0;
}

/* Asks the tag in the field for its UID: answered by a HiTag. */
int EM125k_UID_REQ(int iMode, uint8_t *pszData)
{
    char kind[16], rest[500];
    (void)iMode;
    if (dev_read_int("lf125k_open", 0) != 1) return 5;
    if (tag(kind, rest) != 0 || strcmp(kind, "HITAG") != 0) return 2;
    pszData[0] = (uint8_t)dev_hex(rest, pszData + 1, 31);
    return 0;
}
