/* Stand-in for Windows CE's coredll.dll DeregisterDevice: removes a device driver registered under
 * the handle. The registered Bluetooth virtual COM ports are the files bluetooth/ports/<handle>
 * (holding the port name) in the device folder, written by the InTheHand stand-in. */
#include "device.h"
#include <stdint.h>
#include <unistd.h>

int DeregisterDevice(intptr_t handle)
{
    char rel[64], p[1024];
    snprintf(rel, sizeof rel, "bluetooth/ports/%ld", (long)handle);
    return unlink(dev_path(rel, p, sizeof p)) == 0;
}
