#!/bin/sh
# Runs the recorder stand-in until killed: the generator bin/recorder at $1 beats a minute (default
# 72) behind a pseudo-terminal linked as $2 (default /dev/ttyUSB0). socat starts the generator when
# a program opens the port and ends when the port is closed; the loop then offers the port again,
# so every open reads a fresh stream that starts with a frame.
dir=$(cd "$(dirname "$0")" && pwd)
trap 'kill $pid 2>/dev/null; exit 0' TERM INT
while :; do
	socat pty,raw,echo=0,link="${2:-/dev/ttyUSB0}",wait-slave,pty-interval=0.1 EXEC:"$dir/bin/recorder ${1:-72}" 2>/dev/null &
	pid=$!
	wait $pid
	sleep 0.1
done
