/* Stand-in for a real serial port's modem lines, loaded with LD_PRELOAD. Mono's SerialPort asks
 * for them with TIOCMGET and TIOCMSET when it opens a port, and a pseudo-terminal (the VM2
 * simulator's port) refuses both with ENOTTY. For those two calls on a pty, this keeps the lines
 * as a serial port would; every other call goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

static int is_pty(int fd)
{
    char link[64], target[256];
    ssize_t n;

    snprintf(link, sizeof link, "/proc/self/fd/%d", fd);
    n = readlink(link, target, sizeof target - 1);
    if (n < 0)
        return 0;
    target[n] = '\0';
    return strncmp(target, "/dev/pts/", 9) == 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && is_pty(fd)) {
        if (request == TIOCMGET) {
            *(int *)arg = modem_lines;
            return 0;
        }
        if (request == TIOCMSET) {
            modem_lines = *(int *)arg;
            return 0;
        }
    }
    return result;
}
