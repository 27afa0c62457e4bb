/* Stand-in for WIFIDll.dll, the WiFi driver's connect call. Device folder file:
 *   wifi_ssid  the SSID joined and its key, one per line (AddConnSSID writes it; strings are UTF-8) */
#include "device.h"

void AddConnSSID(const char *ssid, int adhoc, int ssidMode, int privacy, const char *key)
{
    char b[600];
    dev_write("wifi_ssid", b, (size_t)snprintf(b, sizeof b, "%s\n%s\n", ssid ? ssid : "", key ? key : ""));
}
