/* Stand-in for the named kernel events of Windows CE's coredll.dll (CreateEvent, WaitForSingleObject).
 * A named event is "owned" by the first running process that takes it: its state is an flock on the
 * file events/<name> in the device folder, so it ends with the process. */
#include "device.h"
#include <stdint.h>
#include <fcntl.h>
#include <unistd.h>
#include <sys/file.h>
#include <sys/stat.h>

#define WAIT_OBJECT_0 0
#define WAIT_TIMEOUT 258

typedef struct { int fd; int signalled; } event_t;

void *CreateEvent(void *attributes, int manualReset, int initialState, const uint16_t *name)
{
    event_t *ev = calloc(1, sizeof *ev);
    ev->fd = -1;
    ev->signalled = initialState;
    if (name) {
        char n[256], rel[300], p[1024];
        int i = 0;
        for (; name[i] && i < 255; i++) n[i] = (char)(name[i] < 128 && name[i] != '/' ? name[i] : '_');
        n[i] = 0;
        mkdir(dev_path("events", p, sizeof p), 0777);
        snprintf(rel, sizeof rel, "events/%s", n);
        ev->fd = open(dev_path(rel, p, sizeof p), O_CREAT | O_RDWR, 0666);
    }
    return ev;
}

int WaitForSingleObject(void *handle, int milliseconds)
{
    event_t *ev = handle;
    if (!ev) return -1;
    /* another process holds the named event: it is not signalled for this one */
    if (ev->fd >= 0 && flock(ev->fd, LOCK_EX | LOCK_NB) != 0) return WAIT_TIMEOUT;
    if (!ev->signalled) return WAIT_TIMEOUT;
    ev->signalled = 0; /* auto-reset */
    return WAIT_OBJECT_0;
}
