/* Stand-in for the system calls of the handheld's DeviceAPI.dll (system_restart, system_power_down).
 * The host is never restarted or powered off: each request is appended as a line "restart" or
 * "power_down" to the device-folder file "power". */
#include "device.h"

static int record(const char *what)
{
    char p[1024];
    FILE *f = fopen(dev_path("power", p, sizeof p), "a");
    if (!f) return 0;
    fprintf(f, "%s\n", what);
    fclose(f);
    return 1;
}

int system_restart(void) { return record("restart"); }

int system_power_down(void) { return record("power_down"); }
