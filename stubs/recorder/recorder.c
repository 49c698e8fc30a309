/* Stands in for the ECG recorder on the serial port. Writes to standard output, unasked, 300
 * frames a second: ':' then eight samples (UInt16 little-endian) of the leads I, II, V1..V6 in
 * the units of an .F12 file (2048 is 0 mV, 180 units a mV, a positive potential is a smaller
 * number). The samples come from a beat model: P, Q, R, S and T waves with per-lead amplitudes,
 * at the heart rate (beats per minute) given as the first argument (default 72).
 * It ends when its standard input ends: socat closes it when the program closes the port.
 * Usage: recorder [rate]; socat puts it behind a pseudo-terminal (see run.sh). */
#include <math.h>
#include <poll.h>
#include <signal.h>
#include <stdlib.h>
#include <time.h>
#include <unistd.h>

#define FS 300

/* Amplitudes in mV of P, Q, R, S, T for I, II, V1, V2, V3, V4, V5, V6. */
static const double amp[8][5] = {
	{ 0.10, -0.05, 0.80, -0.10, 0.25 },
	{ 0.15, -0.05, 1.30, -0.15, 0.35 },
	{ 0.08, 0.00, 0.30, -1.00, 0.10 },
	{ 0.08, 0.00, 0.60, -1.40, 0.50 },
	{ 0.08, 0.00, 1.00, -0.80, 0.50 },
	{ 0.10, 0.00, 1.60, -0.40, 0.45 },
	{ 0.10, -0.08, 1.50, -0.20, 0.35 },
	{ 0.10, -0.08, 1.20, -0.10, 0.30 },
};

static double bump(double t, double centre, double width)
{
	double u = (t - centre) / width;
	return exp(-u * u);
}

/* The potential of lead l at s seconds after the start of a beat lasting rr seconds: P centred
 * at 80 ms, QRS from 200 ms (PQ 160 ms, QRS about 90 ms), QT from Bazett with QTc 400 ms. */
static double wave(int l, double s, double rr)
{
	double qt = 0.40 * sqrt(rr);
	return amp[l][0] * bump(s, 0.08, 0.022)
		+ amp[l][1] * bump(s, 0.212, 0.008)
		+ amp[l][2] * bump(s, 0.238, 0.011)
		+ amp[l][3] * bump(s, 0.265, 0.010)
		+ amp[l][4] * bump(s, 0.20 + qt - 0.10, 0.040);
}

int main(int argc, char **argv)
{
	int rate = argc > 1 ? atoi(argv[1]) : 72;
	double rr = 60.0 / (rate > 0 ? rate : 72);
	struct timespec t0, now;
	struct pollfd in = { 0, POLLIN, 0 };
	unsigned char buf[17 * FS];
	long sent = 0, due;
	int l, n;

	signal(SIGPIPE, SIG_DFL);
	clock_gettime(CLOCK_MONOTONIC, &t0);
	for (;;) {
		clock_gettime(CLOCK_MONOTONIC, &now);
		due = (now.tv_sec - t0.tv_sec) * FS + (now.tv_nsec - t0.tv_nsec) / (1000000000L / FS) + 1;
		for (n = 0; sent < due && n < FS; sent++, n++) {
			double s = fmod((double)sent / FS, rr);
			unsigned char *f = buf + 17 * n;
			f[0] = ':';
			for (l = 0; l < 8; l++) {
				int v = 2048 - (int)lround(180 * (wave(l, s, rr) + wave(l, s + rr, rr)));
				f[1 + 2 * l] = v & 0xFF;
				f[2 + 2 * l] = v >> 8;
			}
		}
		if (n > 0 && write(1, buf, 17 * n) != 17 * n)
			return 0;
		if (poll(&in, 1, 10) > 0 && read(0, buf, sizeof buf) <= 0)
			return 0;
	}
}
