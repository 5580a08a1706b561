/* Partie du simulateur d'enregistreur (stand-in d'un appareil serie) :
 * permet au SerialPort de Mono d'utiliser un pseudo-terminal en acceptant
 * les requetes sur les lignes de modem (DTR, RTS...) qu'un pty n'a pas.
 * A charger par LD_PRELOAD. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
	static int (*suivant)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, req);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!suivant)
		suivant = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	r = suivant(fd, req, arg);
	if (r == -1 && (errno == ENOTTY || errno == EINVAL) &&
	    (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
		if (req == TIOCMGET && arg)
			*(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR;
		errno = 0;
		return 0;
	}
	return r;
}
