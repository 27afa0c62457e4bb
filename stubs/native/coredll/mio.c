/* Stand-in for coredll.dll CreateFile/WriteFile on the stream driver "MIO1:", the C3000's switch that
 * powers the fingerprint module (CeControlLib.publicClass GetHANDLE/PowerON). Other names do not open.
 * Device folder file: mio1.txt, the switch's state as last written: "1" on, "0" off. */
#include "device.h"
#include <stdint.h>

#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)

static int mio1;

void *CreateFile(const uint16_t *name, uint32_t access, int share, void *security, int creation, int flags, void *tpl)
{
    const char *want = "mio1:";
    int i = 0;
    for (; name && want[i] && (name[i] | (name[i] >= 'A' && name[i] <= 'Z' ? 32 : 0)) == want[i]; i++) ;
    return name && !want[i] && !name[i] ? (void *)&mio1 : INVALID_HANDLE_VALUE;
}

int WriteFile(void *handle, const uint8_t *buf, uint32_t len, uint32_t *written, void *overlapped)
{
    if (handle != &mio1 || !buf || !len) return 0;
    dev_write_int("mio1.txt", buf[0] ? 1 : 0);
    if (written) *written = len;
    return 1;
}
