/* Stand-in for a real serial line's modem lines: a pseudo-terminal has none, so the kernel
 * answers ENOTTY to TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC and Mono's SerialPort.Open fails.
 * Preloaded by dimmer-line.sh, this lets exactly those ioctls succeed (no lines set). */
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
	int result;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	result = real_ioctl(fd, request, arg);
	if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
	{
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return result;
}
