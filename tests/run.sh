#!/usr/bin/env bash
# Builds the program and runs its tests under Mono: the pty ioctl library (stubs/) is preloaded so
# that SerialPort opens the pseudo-terminals the tests make, and xvfb-run gives the windows a display.
set -eu
cd "$(dirname "$0")/.."
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ptyioctl.so stubs/ptyioctl.c -ldl
LD_PRELOAD="$PWD/stubs/bin/ptyioctl.so" xvfb-run -a -s "-screen 0 1280x800x24" dotnet test tests/DALMETRA.Tests "$@"
