/* Stand-in for a real serial cable's modem lines: an LD_PRELOAD library that lets Mono's SerialPort open a
 * pseudo-terminal. Mono always sets DTR and RTS with the modem-line ioctls, which a pty refuses with ENOTTY;
 * this ioctl passes every call on to the real one and reports success for those four requests (no lines set
 * for TIOCMGET) when the pty refuses them. Build: gcc -shared -fPIC -o nullmodem.so nullmodem.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        rc = 0;
    }
    return rc;
}
