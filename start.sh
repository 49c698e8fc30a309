#!/bin/sh
# Starts Ecg on this machine: builds it, gives it an X display with a window manager (unless
# DISPLAY is already set) and the stand-ins it talks to, and runs it under Mono from ./run, which
# stands in for drive C: (see README).
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
# Drive C: each folder under run/C: (EcgF12 and Ecgbibnew, and any other made there) is a real
# folder C:/NAME with the name C:\NAME beside it and the same names inside each such folder, which
# the program makes its current folder.
mkdir -p run/C:/EcgF12 run/C:/Ecgbibnew
for w in run/C:/*/; do
	n=$(basename "$w")
	[ -L "run/C:\\$n" ] || ln -s "C:/$n" "run/C:\\$n"
	[ -L "${w}C:" ] || ln -s .. "${w}C:"
	for d in run/C:/*/; do
		d=$(basename "$d")
		[ -L "${w}C:\\$d" ] || ln -s "../$d" "${w}C:\\$d"
	done
done
# The printer stand-in: CUPS with the cups-pdf queue PDF.
sh stubs/printer/start.sh
if [ -z "$DISPLAY" ]; then
	Xvfb :99 -screen 0 1600x1000x24 >/dev/null 2>&1 &
	export DISPLAY=:99
	sleep 1
	matchbox-window-manager -use_titlebar yes >/dev/null 2>&1 &
	# A compositing manager keeps what a closed menu covered, which the viewer does not redraw.
	xcompmgr -a >/dev/null 2>&1 &
	sleep 1
fi
# Mono names every other Mono process after its runtime binary: a copy of the runtime named Ecg
# gives the program its own process name, as on Windows, for its single-instance check.
mkdir -p run/bin
[ -x run/bin/Ecg ] || cp "$(readlink -f "$(command -v mono)")" run/bin/Ecg
# The recorder stand-in (stubs/recorder): /dev/ttyUSB0 sends a beat model at 80 beats a minute while
# the program runs (choose that port in Setup); LD_PRELOAD lets Mono's SerialPort open it.
sh stubs/recorder/build.sh
stubs/recorder/run.sh 80 &
recorder=$!
trap 'kill $recorder 2>/dev/null' EXIT INT TERM
cd run
# The code reads dates as day/month/year, as on the user's Windows: a culture that writes them so,
# with "." as the decimal point.
LANG=en_GB.UTF-8 MONO_IOMAP=all LD_PRELOAD="$PWD/../stubs/recorder/bin/ttyshim.so" bin/Ecg ../src/bin/Debug/net48/Ecg.exe "$@"
