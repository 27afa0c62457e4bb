/* Stand-in for the Windows CE taskbar window (class "HHTaskBar") of coredll.dll: FindWindowW finds it,
 * ShowWindow shows or hides it. Its state is kept in the device-folder file "taskbar": "shown" or "hidden". */
#include "device.h"

#define TASKBAR_HWND ((void *)0x7a5b)
#define SW_HIDE 0

void *FindWindowW(const uint16_t *className, const uint16_t *windowName)
{
    static const char want[] = "HHTaskBar";
    if (!className) return NULL;
    for (int i = 0; ; i++) {
        if (className[i] != (uint16_t)want[i]) return NULL;
        if (!want[i]) return TASKBAR_HWND;
    }
}

/* Returns whether the window was visible before. */
int ShowWindow(void *hWnd, int nCmdShow)
{
    if (hWnd != TASKBAR_HWND) return 0;
    char was[16] = "";
    dev_read("taskbar", was, sizeof was - 1);
    const char *now = nCmdShow == SW_HIDE ? "hidden\n" : "shown\n";
    dev_write("taskbar", now, strlen(now));
    return strncmp(was, "hidden", 6) != 0;
}
