/*
 * Stands in for the serial hardware of the sensors' line (stubs/, not part of the program).
 * Mono's SerialPort calls set_signal when it opens a port; its TIOCMGET/TIOCMSET ioctls fail
 * with ENOTTY on the pseudo-terminal that the stand-in bus uses. Loaded with LD_PRELOAD, this
 * turns that failure into success for those two modem-control ioctls only.
 * Build: gcc -shared -fPIC -o libptyserial.so ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next_ioctl)(int, unsigned long, void *);
    va_list args;
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);
    if (next_ioctl == NULL)
    {
        next_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    result = next_ioctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET))
    {
        /* A pty has no modem lines: report none set. */
        if (request == TIOCMGET)
        {
            *(int *)argument = 0;
        }
        result = 0;
    }
    return result;
}
