/* LD_PRELOAD shim for the serial-port stand-in: the handheld's COM ports are socat ptys here, and a
 * pty has no modem lines. ioctl TIOCMBIS/TIOCMBIC/TIOCMSET/TIOCMGET (DTR, RTS, CTS...) succeed on a pty
 * (TIOCMGET reports none set) so that System.IO.Ports.SerialPort opens it; every other call goes on to
 * the real ioctl, the interface list through the WLAN stand-in (wlan.c). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stdlib.h>
#include <sys/ioctl.h>
#include <termios.h>

int wlan_ioctl(int (*real)(int, unsigned long, ...), int fd, unsigned long request, void *arg);

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    if (request == SIOCGIFCONF || request == SIOCGIFFLAGS) return wlan_ioctl(real, fd, request, arg);
    int r = real(fd, request, arg);
    if (r != 0 && (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET || request == TIOCMGET)) {
        if (request == TIOCMGET && arg) *(int *)arg = 0;
        return 0;
    }
    return r;
}
