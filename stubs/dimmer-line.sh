#!/usr/bin/env bash
# Stand-in for the serial line to the EL-Dimmer: starts the dimmer stand-in (stubs/ELDimmer)
# on a pseudo-terminal linked as /dev/ttyUSB0 (socat), runs the given command with
# ptyioctl.so preloaded (so Mono's SerialPort can open it), then stops what it started.
# Usage: stubs/dimmer-line.sh COMMAND [ARGS...]
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
dotnet build "$stubs/ELDimmer/ELDimmer.csproj" -nologo -v q -o "$stubs/ELDimmer/bin/out" >/dev/null
gcc -shared -fPIC -O2 -o "$stubs/ptyioctl.so" "$stubs/ptyioctl.c" -ldl
socat PTY,link=/dev/ttyUSB0,raw,echo=0 EXEC:"mono $stubs/ELDimmer/bin/out/ELDimmer.exe" &
line=$!
trap 'kill $line 2>/dev/null; wait $line 2>/dev/null || true' EXIT
for i in $(seq 50); do [ -e /dev/ttyUSB0 ] && break; sleep 0.1; done
set +e
LD_PRELOAD="$stubs/ptyioctl.so" "$@"
