/* Stands in for the HF reader module of DeviceAPI.dll shared by the 14443A and 14443B demos:
 * RF_ISO14443A_init / RF_ISO14443A_free (the 14443B form imports them under its own names) and
 * RF_ModeSwitch. Device-folder files it writes (read by the card stand-ins):
 *   rf_open   "1" while the module is open, "0" after it is freed
 *   rf_mode   the protocol mode last switched to (the demos use 0 = ISO 14443A, 2 = ISO 14443B) */
#include "device.h"

int RF_ISO14443A_init(void)
{
    dev_write_int("rf_open", 1);
    return 1;
}

void iso14443a_field_off(void);

void RF_ISO14443A_free(void)
{
    dev_write_int("rf_open", 0);
    iso14443a_field_off(); /* the field goes off: a 14443A card forgets its authentication */
}

int RF_ModeSwitch(int iMode)
{
    if (dev_read_int("rf_open", 0) != 1) return -1;
    dev_write_int("rf_mode", iMode);
    return 0;
}
