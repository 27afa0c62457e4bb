/* Stands in for the ISO 14443B functions of DeviceAPI.dll with an AT88SC6416-style memory card on
 * the reader (the reader itself: rf_common.c; wake needs it open and switched to mode 2).
 * Device-folder files:
 *   iso14443b_card.bin   the card on the reader (absent = no card), kept as the card's memory:
 *                        16 user zones of 512 bytes, then the 256-byte system zone. In the system
 *                        zone: 0x00-0x07 answer to reset, 0x50+16n cryptogram Cn, 0x58+16n session
 *                        key Sn, 0x90+8n secret seed Gn, 0xB0+8n password set n with its 3-byte
 *                        write password at 0xB1+8n (set 7: 70 BA 2E in the seed).
 *   iso14443b_debug.bin  (written) the last debug frame sent to the reader board.
 * Every reply buffer starts with 3 bytes: [0] command code, [1] count of data bytes that follow
 * (low byte), [2] status: 0 = done, 0xD9 = password not verified/wrong, 0xA5 = bad parameter. */
#include "device.h"

#define ZONE 512
#define SYS 256
#define CARD_SIZE (16 * ZONE + SYS)

static uint8_t card[CARD_SIZE];
static int woke, zone, auth;

static int load_card(void) { return dev_read("iso14443b_card.bin", card, CARD_SIZE) == CARD_SIZE ? 0 : -1; }
static void save_card(void) { dev_write("iso14443b_card.bin", card, CARD_SIZE); }
static int ready(void) { return woke && load_card() == 0; }

static void reply(uint8_t *buf, int cmd, int count, int status)
{
    buf[0] = (uint8_t)cmd; buf[1] = (uint8_t)count; buf[2] = (uint8_t)status;
}

int RF_ISO14443B_cpu_reset(uint8_t *pszData)
{
    woke = auth = 0;
    if (dev_read_int("rf_open", 0) != 1 || dev_read_int("rf_mode", -1) != 2 || load_card() != 0) return 1;
    woke = 1;
    reply(pszData, 0x50, 8, 0);
    memcpy(pszData + 3, card + 16 * ZONE, 8);
    return 0;
}

int RF_ISO14443B_AT88SC6416_set_user_zone(uint32_t Data, uint8_t *pszData)
{
    if (!ready() || Data > 15) return 1;
    zone = (int)Data;
    reply(pszData, 0xB4, 0, 0);
    return 0;
}

int RF_ISO14443B_AT88SC6416_read_user_zone(uint32_t addr_H, uint32_t addr_L, uint32_t number, uint8_t *pszData)
{
    uint32_t addr = addr_H << 8 | addr_L;
    if (!ready()) return 1;
    if (addr + number > ZONE) { reply(pszData, 0xB2, 0, 0xA5); return 0; }
    memcpy(pszData + 3, card + zone * ZONE + addr, number);
    reply(pszData, 0xB2, (int)number, 0);
    return 0;
}

/* The data goes in the buffer; the reply comes back in its first 3 bytes. */
int RF_ISO14443B_AT88SC6416_write_user_zone(uint32_t addr_H, uint32_t addr_L, uint32_t number, uint8_t *pszData)
{
    uint32_t addr = addr_H << 8 | addr_L;
    if (!ready()) return 1;
    if (!auth) { reply(pszData, 0xB0, 0, 0xD9); return 0; }
    if (addr + number > ZONE) { reply(pszData, 0xB0, 0, 0xA5); return 0; }
    memcpy(card + zone * ZONE + addr, pszData, number);
    save_card();
    reply(pszData, 0xB0, 0, 0);
    return 0;
}

int RF_ISO14443B_AT88SC6416_check_password(uint32_t password_index, const uint8_t *password, uint8_t *pszData)
{
    if (!ready() || password_index > 7) return 1;
    auth = memcmp(card + 16 * ZONE + 0xB1 + 8 * password_index, password, 3) == 0;
    reply(pszData, 0xBA, 0, auth ? 0 : 0xD9);
    return auth ? 0 : 1;
}

int RF_ISO14443B_AT88SC6416_read_sys_zone(uint32_t addr, uint32_t number, uint8_t *pszData)
{
    if (!ready()) return 1;
    if (addr + number > SYS) { reply(pszData, 0xB6, 0, 0xA5); return 0; }
    memcpy(pszData + 3, card + 16 * ZONE + addr, number);
    reply(pszData, 0xB6, (int)number, 0);
    return 0;
}

/* Sets key key_index (0-3: secret seed Gn, 10-13: session key Sn) to pQData, with pCHData as its
 * cryptogram Cn; the reply carries the key index. */
int RF_ISO14443B_AT88SC6416_Verify_Crypto(uint32_t key_index, const uint8_t *pQData, const uint8_t *pCHData, uint8_t *pszData)
{
    uint32_t n = key_index < 10 ? key_index : key_index - 10;
    if (!ready()) return 1;
    if ((key_index > 3 && key_index < 10) || key_index > 13) { reply(pszData, 0xB8, 0, 0xA5); return 1; }
    memcpy(card + 16 * ZONE + (key_index < 4 ? 0x90 + 8 * n : 0x58 + 16 * n), pQData, 8);
    memcpy(card + 16 * ZONE + 0x50 + 16 * n, pCHData, 8);
    save_card();
    reply(pszData, 0xB8, 1, 0);
    pszData[3] = (uint8_t)key_index;
    return 0;
}

/* The card takes the 2-byte checksum and answers it back. */
int RF_ISO14443B_AT88SC6416_Send_Checksum(const uint8_t *pMAC, uint8_t *pszData)
{
    if (!ready()) return 1;
    reply(pszData, 0xB4, 2, 0);
    memcpy(pszData + 3, pMAC, 2);
    return 0;
}

/* The reader board keeps the frame and echoes its first (up to 17) bytes after the header. */
int RF_ISO14443B_AT88SC6416_debug(uint32_t data_lenth, const uint8_t *pdata_send, uint8_t *pszData)
{
    int n = data_lenth < 17 ? (int)data_lenth : 17;
    if (dev_read_int("rf_open", 0) != 1) return 1;
    dev_write("iso14443b_debug.bin", pdata_send, data_lenth);
    reply(pszData, 0x00, n, 0);
    memcpy(pszData + 3, pdata_send, n);
    return 0;
}
