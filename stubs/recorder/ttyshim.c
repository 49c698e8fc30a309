/* Stands in for the modem lines of a real serial port: Mono's SerialPort reads and sets them
 * (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) when it opens a port and for DtrEnable, and a
 * pseudo-terminal refuses these calls. Loaded with LD_PRELOAD, this ioctl answers them as done
 * where the terminal refuses them, and hands every other call on unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, request, arg);
	if (r == -1 && (errno == ENOTTY || errno == EINVAL)
	    && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET)
			*(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;
		return 0;
	}
	return r;
}
