/* Stand-in for a serial port's modem lines on a pseudo-terminal. Mono's SerialPort reads and sets the
 * modem lines (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC), which a pty lacks, so Open fails there. Loaded
 * with LD_PRELOAD, this ioctl passes every call on and answers just those four with success where the
 * kernel says ENOTTY, TIOCMGET reporting no line set. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *argument = va_arg(args, void *);
    va_end(args);
    if (!next)
        next = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = next(fd, request, argument);
    if (result == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET:
            *(int *)argument = 0;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return result;
}
