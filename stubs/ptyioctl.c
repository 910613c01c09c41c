/* Stand-in for the modem-signal lines of a real serial port: loaded with LD_PRELOAD, it answers
 * the modem-signal ioctls (TIOCMBIS, TIOCMBIC, TIOCMSET, TIOCMGET) with success where the device
 * refuses them, as a pseudo-terminal does, so that Mono's SerialPort.Open() accepts the pty that
 * stands in for the cable. Bytes written to a pty wait there until socat passes them on, where a real
 * port has already sent them: so a discard of unsent output (tcflush TCOFLUSH or TCIOFLUSH, as when a
 * screen reopens the port and discards its buffers) leaves a pty's bytes on their way. Every other
 * call goes to the C library unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET || request == TIOCMGET)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return result;
}

int tcflush(int fd, int queue)
{
    static int (*real_tcflush)(int, int);
    struct stat st;

    if (!real_tcflush)
        real_tcflush = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    /* Unix98 pty slaves have the major numbers 136 to 143. */
    if (queue != TCIFLUSH && fstat(fd, &st) == 0 && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
        return queue == TCOFLUSH ? 0 : real_tcflush(fd, TCIFLUSH);
    return real_tcflush(fd, queue);
}
