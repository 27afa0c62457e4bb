/* Stands in for the PSAM (secure access module) slots of DeviceAPI.dll: PSAM_init / PSAM_free open and
 * free the module, PSAM_cpu_reset resets the card in slot 1 or 2, PSAM_cpu_command sends it an APDU.
 * Device-folder files:
 *   psam_open     (written) "1" while the module is open, "0" after it is freed
 *   psam<slot>.txt the card in that slot (absent = no card): first line its answer to reset in hex,
 *                 then a line "<APDU hex> = <response hex>" per command it knows; others get 6D00.
 * Reply buffers: [0] count of bytes that follow, then the ATR or the response with SW1 SW2.
 * Both card calls return 0 when done, 1 without an open module, a card or (command) a reset. */
#include "device.h"

static int reset[3];

int PSAM_init(void)
{
    dev_write_int("psam_open", 1);
    return 1;
}

void PSAM_free(void)
{
    dev_write_int("psam_open", 0);
    reset[1] = reset[2] = 0;
}

/* The card of the slot as text, -1 when the module is closed or the slot is empty. */
static int card(int slot, char *text, size_t n)
{
    char name[16];
    if (slot < 1 || slot > 2 || dev_read_int("psam_open", 0) != 1) return -1;
    snprintf(name, sizeof name, "psam%d.txt", slot);
    int len = dev_read(name, text, n - 1);
    if (len < 0) return -1;
    text[len] = 0;
    return len;
}

int PSAM_cpu_reset(int slot, uint8_t *pszData)
{
    char text[8192];
    if (card(slot, text, sizeof text) < 0) return 1;
    text[strcspn(text, "\r\n")] = 0;
    pszData[0] = (uint8_t)dev_hex(text, pszData + 1, 255);
    reset[slot] = 1;
    return 0;
}

int PSAM_cpu_command(int slot, const uint8_t *Pszcos, int CosLength, uint8_t *pszData)
{
    char text[8192];
    uint8_t apdu[256];
    if (card(slot, text, sizeof text) < 0 || !reset[slot]) return 1;
    for (char *line = strtok(strchr(text, '\n') ? strchr(text, '\n') + 1 : "", "\r\n"); line; line = strtok(NULL, "\r\n")) {
        char *eq = strchr(line, '=');
        if (!eq) continue;
        *eq = 0;
        if (dev_hex(line, apdu, sizeof apdu) == CosLength && memcmp(apdu, Pszcos, (size_t)CosLength) == 0) {
            pszData[0] = (uint8_t)dev_hex(eq + 1, pszData + 1, 255);
            return 0;
        }
    }
    pszData[0] = 2; pszData[1] = 0x6D; pszData[2] = 0x00;
    return 0;
}
