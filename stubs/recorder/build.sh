#!/bin/sh
# Builds the recorder stand-in into bin/: the frame generator and the ioctl library for LD_PRELOAD.
set -e
cd "$(dirname "$0")"
mkdir -p bin
gcc -O2 -o bin/recorder recorder.c -lm
gcc -shared -fPIC -o bin/ttyshim.so ttyshim.c -ldl
