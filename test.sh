#!/usr/bin/env bash
# Builds everything and runs every test (installs the Debian packages it needs when missing).
set -euo pipefail
cd "$(dirname "$0")"

need=()
for pkg in mono-complete xvfb xauth socat gcc xdotool; do
    dpkg -s "$pkg" >/dev/null 2>&1 || need+=("$pkg")
done
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

bash stubs/ptyshim/build.sh

dotnet build BelleNor.ShopUserPc.csproj -nologo -v q

# the agency's backend stand-ins (MariaDB with the schema, procedures and seed; the REST/map/sync server)
trap 'bash stubs/Backend/stop.sh >/dev/null' EXIT
bash stubs/Backend/start.sh
# the sound card stand-in (stubs/alsa): the program's sounds play into nothing
export ALSA_CONFIG_PATH="$PWD/stubs/alsa/asound.conf"
LD_PRELOAD="$PWD/stubs/ptyshim/bin/ptyshim.so" xvfb-run -a dotnet test tests/ShopUserPc.Tests -nologo
