/* Stand-in for the device clock of Windows CE's coredll.dll (SetLocalTime). The host clock is never
 * touched: the time set is kept in the device-folder file "clock" as one line "YYYY-MM-DD HH:MM:SS". */
#include "device.h"

typedef struct {
    uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

int SetLocalTime(const SYSTEMTIME *t)
{
    static const int days[] = { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
    if (!t || t->wYear < 1601 || t->wMonth < 1 || t->wMonth > 12 || t->wDay < 1
        || t->wDay > days[t->wMonth - 1] || t->wHour > 23 || t->wMinute > 59 || t->wSecond > 59)
        return 0;
    int y = t->wYear;
    if (t->wMonth == 2 && t->wDay == 29 && !(y % 4 == 0 && (y % 100 != 0 || y % 400 == 0)))
        return 0;
    char line[64];
    int n = snprintf(line, sizeof line, "%04d-%02d-%02d %02d:%02d:%02d\n",
                     y, t->wMonth, t->wDay, t->wHour, t->wMinute, t->wSecond);
    return dev_write("clock", line, (size_t)n) == 0;
}
