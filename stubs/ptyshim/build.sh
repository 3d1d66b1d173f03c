#!/usr/bin/env bash
# Builds the pty shim (stubs/ptyshim/bin/ptyshim.so) that run.sh and test.sh preload: it answers the modem-control
# ioctls of socat ptys so that Mono's SerialPort opens them.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p bin
gcc -shared -fPIC -O2 -o bin/ptyshim.so ptyshim.c -ldl
