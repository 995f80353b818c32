#!/bin/bash
# Starts a device stand-in, the transmitter (stubs/SE12Transmitter, the default) or the DRGS
# receiver (stubs/DrgsReceiver), behind a pty pair: socat links the pty's near end as a serial port
# name that SerialPort.GetPortNames() lists and runs the stand-in on the far end. Builds the
# LD_PRELOAD shim (stubs/ptyshim.c) that lets Mono open a pty as a serial port.
# Prints the port name, then runs until it is stopped (SIGTERM or Ctrl-C).
# Usage: stubs/start-standin.sh [/dev/ttyUSBn] [SE12Transmitter|DrgsReceiver] [stand-in options]
set -e
here="$(cd "$(dirname "$0")" && pwd)"
port=/dev/ttyUSB9
standin=SE12Transmitter
case "$1" in /dev/*) port="$1"; shift;; esac
case "$1" in SE12Transmitter|DrgsReceiver) standin="$1"; shift;; esac
[ "$here/ptyshim.so" -nt "$here/ptyshim.c" ] || gcc -shared -fPIC -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl
exe="$here/$standin/bin/Debug/net48/$standin.exe"
[ -f "$exe" ] || dotnet build "$here/$standin" >/dev/null
rm -f "$port"
socat PTY,link="$port",raw,echo=0 EXEC:"mono $exe${*:+ $*}" &
pid=$!
trap 'kill $pid 2>/dev/null; wait $pid; exit 0' TERM INT
while [ ! -e "$port" ]; do kill -0 $pid || exit 1; sleep 0.1; done
echo "$port"
wait $pid
