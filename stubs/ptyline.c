/*
 * Serial-line stand-in: an LD_PRELOAD library that lets Mono's SerialPort open a pseudo-terminal
 * (a socat pty pair standing in for the cable to the device). A pty has no modem lines, so the
 * four modem-line ioctls fail there with ENOTTY and Mono's open gives up. Those four are answered
 * here as a cable would answer them: DTR and RTS as last set, CTS, DSR and CD on. Every other call,
 * and these four on a real serial port, goes on to the C library unchanged.
 *
 * build: gcc -shared -fPIC -o stubs/ptyline.so stubs/ptyline.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!next_ioctl)
        next_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = next_ioctl(fd, request, arg);
    if (rc != -1 || errno != ENOTTY)
        return rc;

    switch (request) {
    case TIOCMGET: *(int *)arg = modem_lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CD; return 0;
    case TIOCMSET: modem_lines = *(int *)arg; return 0;
    case TIOCMBIS: modem_lines |= *(int *)arg; return 0;
    case TIOCMBIC: modem_lines &= ~*(int *)arg; return 0;
    }
    return rc;
}
