#!/usr/bin/env bash
# Starts the program under Mono with the meter stand-in on a pseudo-terminal pair (the cable):
# the program's end is /dev/ttyUSB9, listed by SerialPort.GetPortNames(); the stand-in's end is
# /tmp/meter. Every argument goes to the stand-in (see README). Without a display it runs under
# xvfb-run.
set -eu
cd "$(dirname "$0")/.."
dotnet build stubs/Launcher/Launcher.csproj -nologo -v q
dotnet build stubs/Meter/Meter.csproj -nologo -v q
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ptyioctl.so stubs/ptyioctl.c -ldl
socat pty,raw,echo=0,link=/dev/ttyUSB9 pty,raw,echo=0,link=/tmp/meter &
cable=$!
trap 'kill $meter $cable 2>/dev/null || true' EXIT
while [ ! -e /tmp/meter ] || [ ! -e /dev/ttyUSB9 ]; do sleep 0.1; done
mono stubs/Meter/bin/Debug/net48/Meter.exe --port /tmp/meter "$@" &
meter=$!
program="env LD_PRELOAD=$PWD/stubs/bin/ptyioctl.so mono stubs/Launcher/bin/Debug/net48/Launcher.exe"
if [ -n "${DISPLAY:-}" ]; then $program; else xvfb-run -a -s "-screen 0 1280x800x24" $program; fi
