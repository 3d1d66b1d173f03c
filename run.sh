#!/usr/bin/env bash
# Starts the program with the stand-ins: installs the Debian packages it needs when missing, starts MariaDB and the
# stand-in server (stubs/Backend), builds the program and the pty shim and runs the program under Mono with the shim
# preloaded, so that it opens socat pty pairs as serial ports (through xvfb-run when there is no display). The stand-ins
# stop when the program ends.
set -euo pipefail
cd "$(dirname "$0")"

need=()
for pkg in mono-complete xvfb xauth socat gcc fonts-nanum; do
    dpkg -s "$pkg" >/dev/null 2>&1 || need+=("$pkg")
done
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

bash stubs/ptyshim/build.sh
dotnet build BelleNor.ShopUserPc.csproj -nologo -v q
trap 'bash stubs/Backend/stop.sh >/dev/null' EXIT
bash stubs/Backend/start.sh

program=bin/Debug/net48/BelleNor.ShopUserPc.exe
shim="$PWD/stubs/ptyshim/bin/ptyshim.so"
export ALSA_CONFIG_PATH="$PWD/stubs/alsa/asound.conf"   # the sound card stand-in: sounds play into nothing
if [ -n "${DISPLAY:-}" ]; then
    LD_PRELOAD="$shim" mono "$program"
else
    LD_PRELOAD="$shim" xvfb-run -a -s "-screen 0 1400x900x24" mono "$program"
fi
