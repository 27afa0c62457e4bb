/* Stand-in for the ISO 15693 (13.56 MHz) reader routines of the handheld's DeviceAPI.dll (RF_ISO15693_*).
 * The tag in the reader's field is the device-folder file iso15693.txt:
 *   line 1       the tag's UID in hex (up to 8 bytes), e.g. E004010012345678
 *   lines 2...   the tag's memory, one 4-byte block per line in hex, block 0 first, e.g. 00112233
 * No file (or no UID in it) means no tag in the field. A block write rewrites the file, so the
 * block reads back. The module must be opened (RF_ISO15693_init) before any tag call.
 * Results of the int calls: 0 success, 1 no tag answered, 3 parameter error (block not on the tag,
 * length not one block), 5 module not open.
 * Data buffers the caller hands in get a length byte at [0] and the bytes from [1]. */
#include "device.h"

#define TAG_FILE "iso15693.txt"
#define BLOCK_SIZE 4
#define MAX_BLOCKS 256

typedef struct { uint8_t uid[8]; int uidlen; uint8_t blk[MAX_BLOCKS][BLOCK_SIZE]; int nblk; } tag_t;

static int opened;

static int load(tag_t *t)
{
    static char all[8192];
    char *sp, *line;
    int len = dev_read(TAG_FILE, all, sizeof all - 1);
    if (len <= 0) return -1;
    all[len] = 0;
    line = strtok_r(all, "\n", &sp);
    if (!line || (t->uidlen = dev_hex(line, t->uid, sizeof t->uid)) == 0) return -1;
    for (t->nblk = 0; t->nblk < MAX_BLOCKS && (line = strtok_r(NULL, "\n", &sp)); t->nblk++) {
        memset(t->blk[t->nblk], 0, BLOCK_SIZE);
        dev_hex(line, t->blk[t->nblk], BLOCK_SIZE);
    }
    return 0;
}

static void save(const tag_t *t)
{
    static char all[8192];
    int n = 0, i, j;
    for (i = 0; i < t->uidlen; i++) n += sprintf(all + n, "%02X", t->uid[i]);
    for (i = 0; i < t->nblk; i++) {
        all[n++] = '\n';
        for (j = 0; j < BLOCK_SIZE; j++) n += sprintf(all + n, "%02X", t->blk[i][j]);
    }
    all[n++] = '\n';
    dev_write(TAG_FILE, all, n);
}

int RF_ISO15693_init(void) { opened = 1; return 1; }

int RF_ISO15693_free(void)
{
    int was = opened;
    opened = 0;
    return was;
}

/* Finds the tag in the field: pszData[0] = UID length, UID from pszData[1]. */
int RF_ISO15693_inventory(uint8_t *pszData)
{
    tag_t t;
    if (!opened) return 5;
    if (load(&t)) return 1;
    pszData[0] = (uint8_t)t.uidlen;
    memcpy(pszData + 1, t.uid, t.uidlen);
    return 0;
}

/* Reads one block: pszData[0] = BLOCK_SIZE, the block from pszData[1]. */
int RF_ISO15693_read(int iBlock, uint8_t *pszData)
{
    tag_t t;
    if (!opened) return 5;
    if (load(&t)) return 1;
    if (iBlock < 0 || iBlock >= t.nblk) return 3;
    pszData[0] = BLOCK_SIZE;
    memcpy(pszData + 1, t.blk[iBlock], BLOCK_SIZE);
    return 0;
}

/* Writes one block of exactly BLOCK_SIZE bytes. */
int RF_ISO15693_write(int iBlock, const uint8_t *pszData, int iLenData)
{
    tag_t t;
    if (!opened) return 5;
    if (load(&t)) return 1;
    if (iBlock < 0 || iBlock >= t.nblk || iLenData != BLOCK_SIZE) return 3;
    memcpy(t.blk[iBlock], pszData, BLOCK_SIZE);
    save(&t);
    return 0;
}
