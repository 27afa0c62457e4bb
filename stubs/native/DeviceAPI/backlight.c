/* Stand-in for the backlight calls of DeviceAPI.dll. Device folder file:
 *   backlight_level  the current level, a whole number (5 when absent) */
#include "device.h"

int GetBackLightLevel(void)
{
    return dev_read_int("backlight_level", 5);
}

int SetBackLightLevel(int level)
{
    dev_write_int("backlight_level", level);
    return 1;
}
