/* Stand-in for the WiFi module calls of DeviceAPI.dll. Device folder files:
 *   wifi_module  "1" while the module is on, "0" when off (WifiOn/WifiOff write it)
 *   wifi_signal  the signal level the module reports, a whole number (WifiGet_signal; 0 when off) */
#include "device.h"

int WifiOn(void)
{
    dev_write_int("wifi_module", 1);
    return 1;
}

int WifiOff(void)
{
    dev_write_int("wifi_module", 0);
    return 1;
}

int WifiGet_signal(void)
{
    return dev_read_int("wifi_module", 0) ? dev_read_int("wifi_signal", 0) : 0;
}
