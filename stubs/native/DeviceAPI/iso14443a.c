/* Stands in for the ISO 14443A functions of DeviceAPI.dll (request, Mifare One authentication,
 * block read/write, UltraLight page write) with one card on the reader. The reader itself
 * (RF_ISO14443A_init/free, RF_ModeSwitch) is rf_common.c: every call needs it open and in mode 0.
 * Device-folder file:
 *   iso14443a_card.txt   the card on the reader (absent = no card, every call answers 1).
 *     line 1: the type and UID, "S50 <hex>", "S70 <hex>" or "UltraLight <hex>" (4 or 7 bytes; UltraLight 7)
 *     then the card memory, one line of hex per block (S50: 64 blocks of 16 bytes, S70: 256 blocks,
 *     sectors 0-31 of 4 blocks then 32-39 of 16) or per page (UltraLight: 16 pages of 4 bytes).
 *     Missing lines hold the factory contents: block 0 / pages 0-2 from the UID, each sector
 *     trailer key A FFFFFFFFFFFF, access bits FF078069, key B FFFFFFFFFFFF. A write rewrites the file.
 * Replies: request_Ex fills [0] index of the SAK, [1..2] ATQA (low byte first), [3] UID length, the
 * UID, the SAK; read fills [0] = 16, then 16 bytes (UltraLight: 4 pages from the one asked,
 * wrapping). Mifare blocks are read/written only in the sector last authenticated (key A or B
 * from its trailer; a new request, a failed authentication or freeing the reader drops it); key A reads as zeros;
 * block 0 is read-only. UltraLight: pages 0-1 are read-only, page 2's lock bytes and page 3 (OTP)
 * are OR-ed, a page whose lock bit is set is refused. Return 0 = done, 1 = failed. */
#include "device.h"

#define CARD "iso14443a_card.txt"
enum { S50, S70, UL, TYPES };
static const char *names[TYPES] = { "S50", "S70", "UltraLight" };
static const int blocks[TYPES] = { 64, 256, 16 }, bsize[TYPES] = { 16, 16, 4 };
static const uint8_t atqa[TYPES][2] = { { 0x04, 0x00 }, { 0x02, 0x00 }, { 0x44, 0x00 } }, sak[TYPES] = { 0x08, 0x18, 0x00 };
static const uint8_t trailer[16] = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x07, 0x80, 0x69, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

static int type, uidlen, nblk, bs, auth_first = -1, auth_n;
static uint8_t uid[10], mem[256 * 16];

/* First block of the sector holding block b, and its block count in *n. */
static int sector_first(int b, int *n) { *n = b >= 128 ? 16 : 4; return b - (b - (b >= 128 ? 128 : 0)) % *n; }
static int is_trailer(int b) { int n; return b == sector_first(b, &n) + n - 1; }
static int authed(int b) { return auth_first >= 0 && b >= auth_first && b < auth_first + auth_n; }

static void factory(void)
{
    memset(mem, 0, sizeof mem);
    if (type == UL) {
        memcpy(mem, uid, 3); mem[3] = 0x88 ^ uid[0] ^ uid[1] ^ uid[2];
        memcpy(mem + 4, uid + 3, 4); mem[8] = uid[3] ^ uid[4] ^ uid[5] ^ uid[6]; mem[9] = 0x48;
        return;
    }
    memcpy(mem, uid, uidlen);
    for (int i = 0; i < uidlen; i++) mem[uidlen] ^= uid[i];
    mem[uidlen + 1] = sak[type]; mem[uidlen + 2] = atqa[type][0]; mem[uidlen + 3] = atqa[type][1];
    for (int b = 0; b < nblk; b++) if (is_trailer(b)) memcpy(mem + b * 16, trailer, 16);
}

static int load_card(void)
{
    static char all[16384];
    char name[16], *save, *line;
    int len = dev_read(CARD, all, sizeof all - 1);
    if (len <= 0) return -1;
    all[len] = 0;
    line = strtok_r(all, "\n", &save);
    if (!line || sscanf(line, "%15s", name) != 1) return -1;
    for (type = 0; type < TYPES && strcmp(name, names[type]); type++);
    if (type == TYPES) return -1;
    uidlen = dev_hex(strstr(line, name) + strlen(name), uid, 7);
    if (uidlen != 7 && (type == UL || uidlen != 4)) return -1;
    nblk = blocks[type]; bs = bsize[type];
    factory();
    for (int b = 0; b < nblk && (line = strtok_r(NULL, "\n", &save)); b++) dev_hex(line, mem + b * bs, bs);
    return 0;
}

static void save_card(void)
{
    static char all[16384];
    int n = sprintf(all, "%s ", names[type]);
    for (int i = 0; i < uidlen; i++) n += sprintf(all + n, "%02X", uid[i]);
    for (int b = 0; b < nblk; b++) {
        all[n++] = '\n';
        for (int i = 0; i < bs; i++) n += sprintf(all + n, "%02X", mem[b * bs + i]);
    }
    all[n++] = '\n';
    dev_write(CARD, all, n);
}

static int ready(void) { return dev_read_int("rf_open", 0) == 1 && dev_read_int("rf_mode", -1) == 0 && load_card() == 0; }

/* Called by RF_ISO14443A_free (rf_common.c). */
void iso14443a_field_off(void) { auth_first = -1; }

int RF_ISO14443A_request_Ex(int iMode, uint8_t *pszData)
{
    (void)iMode;
    auth_first = -1;
    if (!ready()) return 1;
    pszData[1] = atqa[type][0]; pszData[2] = atqa[type][1]; pszData[3] = (uint8_t)uidlen;
    memcpy(pszData + 4, uid, uidlen);
    pszData[4 + uidlen] = sak[type];
    pszData[0] = (uint8_t)(4 + uidlen);
    return 0;
}

/* iMode 0 = key A, 1 = key B. */
int RF_ISO14443A_authentication(int iMode, int iBlock, const uint8_t *pszKey, int iLenKey)
{
    int n, first;
    auth_first = -1;
    if (!ready() || type == UL || iBlock < 0 || iBlock >= nblk || (iMode != 0 && iMode != 1) || iLenKey != 6) return 1;
    first = sector_first(iBlock, &n);
    if (memcmp(mem + (first + n - 1) * 16 + (iMode ? 10 : 0), pszKey, 6)) return 1;
    auth_first = first; auth_n = n;
    return 0;
}

int RF_ISO14443A_read(int iBlock, uint8_t *pszData)
{
    if (!ready() || iBlock < 0 || iBlock >= nblk) return 1;
    if (type == UL) {
        for (int i = 0; i < 16; i++) pszData[1 + i] = mem[(iBlock + i / 4) % 16 * 4 + i % 4];
    } else {
        if (!authed(iBlock)) return 1;
        memcpy(pszData + 1, mem + iBlock * 16, 16);
        if (is_trailer(iBlock)) memset(pszData + 1, 0, 6);
    }
    pszData[0] = 16;
    return 0;
}

int RF_ISO14443A_write(int iBlock, const uint8_t *pszData, int iLenData)
{
    if (!ready() || type == UL || iLenData != 16 || iBlock <= 0 || iBlock >= nblk || !authed(iBlock)) return 1;
    memcpy(mem + iBlock * 16, pszData, 16);
    save_card();
    return 0;
}

int RF_ISO14443A_ul_write(int iBlock, const uint8_t *pszData, int iLenData)
{
    if (!ready() || type != UL || iLenData != 4 || iBlock < 2 || iBlock >= 16) return 1;
    if (iBlock >= 3 && ((mem[10] | mem[11] << 8) >> iBlock & 1)) return 1;
    uint8_t *page = mem + iBlock * 4;
    for (int i = 0; i < 4; i++) {
        if (iBlock == 3 || (iBlock == 2 && i >= 2)) page[i] |= pszData[i];
        else if (iBlock > 3) page[i] = pszData[i];
    }
    save_card();
    return 0;
}
