/* Stands in for the modem-line ioctls of a real serial port (rev chamber controller, attenuator):
   a pseudo-terminal refuses TIOCMBIS/TIOCMBIC/TIOCMSET/TIOCMGET with ENOTTY, which makes Mono's
   SerialPort.Open() fail. Started with LD_PRELOAD, this library turns exactly that refusal into
   success (TIOCMGET: no line set). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real(fd, request, arg);
    if (rc == -1 && errno == ENOTTY && (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET || request == TIOCMGET))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        rc = 0;
    }
    return rc;
}
