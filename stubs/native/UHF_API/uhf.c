/* Stands in for the UHF RFID reader library UHF_API.dll: UHF_init / UHF_free open and free the reader,
 * UHF_inventory runs one inventory round over the tags in the field.
 * Device-folder files:
 *   uhf_open      (written) "1" while the reader is open, "0" after it is freed
 *   uhf_tags.txt  the tags in the field, one EPC in hex a line (absent or empty = none)
 * UHF_inventory fills pszData (size bytes) with a record per tag read: [0] EPC length, then the EPC;
 * it returns the number of tags read, -1 when the reader is not open. */
#include "device.h"

int UHF_init(void)
{
    dev_write_int("uhf_open", 1);
    return 0;
}

void UHF_free(void)
{
    dev_write_int("uhf_open", 0);
}

int UHF_inventory(uint8_t *pszData, int size)
{
    char text[8192];
    int n = 0, pos = 0;
    if (dev_read_int("uhf_open", 0) != 1) return -1;
    int len = dev_read("uhf_tags.txt", text, sizeof text - 1);
    if (len <= 0) return 0;
    text[len] = 0;
    for (char *line = strtok(text, "\r\n"); line; line = strtok(NULL, "\r\n")) {
        uint8_t epc[64];
        int l = dev_hex(line, epc, sizeof epc);
        if (l == 0 || pos + 1 + l > size) continue;
        pszData[pos] = (uint8_t)l;
        memcpy(pszData + pos + 1, epc, (size_t)l);
        pos += 1 + l;
        n++;
    }
    return n;
}
