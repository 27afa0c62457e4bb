/* Stand-in for the Windows CE file system's backslash separators, preloaded into every run (LD_PRELOAD,
 * run.sh). MONO_IOMAP maps "\Flash Disk\x.txt" only where Mono opens a file; System.IO's existence
 * checks, CreateDirectory, Delete, Move and directory listings go straight to the C library and would
 * take a backslash as part of a name. These wrappers hand such a path on with '/' for every '\'.
 * Reads and writes no device-folder file. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <stdarg.h>
#include <string.h>
#include <dirent.h>
#include <utime.h>
#include <sys/stat.h>
#include <sys/time.h>

/* The path with '/' for '\' (in buf), or the path itself when it has none. */
static const char *fix(const char *p, char *buf, size_t n)
{
    if (!p || !strchr(p, '\\') || strlen(p) >= n) return p;
    size_t i;
    for (i = 0; p[i]; i++) buf[i] = p[i] == '\\' ? '/' : p[i];
    buf[i] = 0;
    return buf;
}

#define REAL(name) static __typeof__(name) *real; if (!real) real = (__typeof__(name) *)dlsym(RTLD_NEXT, #name)
#define PATH1(ret, name, decl, args) \
    ret name decl { char b[4096]; REAL(name); p = fix(p, b, sizeof b); return real args; }

PATH1(int, stat, (const char *p, struct stat *st), (p, st))
PATH1(int, lstat, (const char *p, struct stat *st), (p, st))
PATH1(int, unlink, (const char *p), (p))
PATH1(int, rmdir, (const char *p), (p))
PATH1(int, access, (const char *p, int m), (p, m))
PATH1(int, chmod, (const char *p, mode_t m), (p, m))
PATH1(int, utime, (const char *p, const struct utimbuf *t), (p, t))
PATH1(int, utimes, (const char *p, const struct timeval t[2]), (p, t))
PATH1(DIR *, opendir, (const char *p), (p))
PATH1(char *, realpath, (const char *p, char *r), (p, r))

/* System.IO creates the folders of a path one '/' part at a time, so a part with backslashes stands
 * for several folders: they are made here. */
int mkdir(const char *p, mode_t m)
{
    char b[4096];
    REAL(mkdir);
    const char *q = fix(p, b, sizeof b);
    if (q == b)
        for (char *s = strchr(b + 1, '/'); s; s = strchr(s + 1, '/')) { *s = 0; real(b, m); *s = '/'; }
    return real(q, m);
}

int rename(const char *p, const char *q)
{
    char b[4096], c[4096];
    REAL(rename);
    return real(fix(p, b, sizeof b), fix(q, c, sizeof c));
}

int open(const char *p, int flags, ...)
{
    char b[4096];
    mode_t m = 0;
    REAL(open);
    if (flags & (O_CREAT | O_TMPFILE)) { va_list a; va_start(a, flags); m = va_arg(a, mode_t); va_end(a); }
    return real(fix(p, b, sizeof b), flags, m);
}
