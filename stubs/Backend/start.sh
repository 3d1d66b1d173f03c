#!/usr/bin/env bash
# Stand-in for the agency's servers (REST API, map search, sync server), which can't be had here.
# Starts them on this machine (as root, no systemd needed): installs MariaDB when missing, starts it when it does not
# answer, (re)creates the database with db/load.sh, builds the stand-in server (Backend.csproj) and starts it in the
# background. Exits 0 once http://127.0.0.1:18080/rest/where answers. Pid files and logs go to run/; stop.sh stops
# what the pid files name. Environment: BACKEND_DB, BACKEND_HTTP_PORT, BACKEND_SYNC_PORT (see Program.cs).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
run="$here/run"
mkdir -p "$run"
http_port="${BACKEND_HTTP_PORT:-18080}"
socket=/run/mysqld/mysqld.sock
say() { echo "start.sh: $*"; }

# 1. packages
need=()
dpkg -s mariadb-server >/dev/null 2>&1 || need+=(mariadb-server)
command -v curl >/dev/null 2>&1 || need+=(curl)
if [ ${#need[@]} -gt 0 ]; then
    say "installing ${need[*]}"
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

# 2. MariaDB on the default socket and 127.0.0.1:3306
db_answers() { mariadb-admin --protocol=socket --socket="$socket" ping >/dev/null 2>&1; }
if db_answers; then
    say "MariaDB already answers"
else
    mariadbd_bin="$(command -v mariadbd || command -v mysqld || echo /usr/sbin/mariadbd)"
    datadir=/var/lib/mysql
    mkdir -p /run/mysqld "$datadir"
    chown mysql:mysql /run/mysqld "$datadir"
    if [ ! -d "$datadir/mysql" ]; then
        say "initialising $datadir"
        mariadb-install-db --user=mysql --datadir="$datadir" >"$run/mariadb-install.log" 2>&1
    fi
    say "starting MariaDB"
    # own pid file name: /run/mysqld/mysqld.pid may be left there by another instance
    nohup "$mariadbd_bin" --user=mysql --datadir="$datadir" --socket="$socket" --pid-file=/run/mysqld/stand-in.pid \
        --bind-address=127.0.0.1 --port=3306 </dev/null >"$run/mariadb.log" 2>&1 &
    echo $! >"$run/mariadb.pid"
    for _ in $(seq 1 120); do
        db_answers && break
        if ! kill -0 "$(cat "$run/mariadb.pid")" 2>/dev/null; then
            say "MariaDB did not start:"; tail -n 20 "$run/mariadb.log"; rm -f "$run/mariadb.pid"; exit 1
        fi
        sleep 0.5
    done
    db_answers || { say "MariaDB does not answer after 60 s"; tail -n 20 "$run/mariadb.log"; exit 1; }
fi

# 3. the database
if [ ! -f "$here/db/load.sh" ]; then
    say "missing $here/db/load.sh"; exit 1
fi
say "loading the database (db/load.sh)"
bash "$here/db/load.sh"

# 4. the stand-in server
say "building Backend.csproj"
dotnet build "$here/Backend.csproj" -c Release -o "$here/bin/app" -nologo -v q "-clp:ErrorsOnly;NoSummary"

pid_is() {   # pid_is FILE PATTERN: the pid in FILE runs and its command line matches PATTERN
    [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null && tr '\0' ' ' <"/proc/$(cat "$1")/cmdline" | grep -q -- "$2"
}
if pid_is "$run/backend.pid" "Backend.dll"; then
    say "stopping the stand-in server started before"
    kill -TERM "$(cat "$run/backend.pid")"
    for _ in $(seq 1 40); do pid_is "$run/backend.pid" "Backend.dll" || break; sleep 0.25; done
fi
rm -f "$run/backend.pid"
if curl -s -o /dev/null --max-time 2 "http://127.0.0.1:$http_port/"; then
    say "port $http_port is taken by another program"; exit 1
fi

say "starting the stand-in server (log: $run/backend.log)"
nohup dotnet "$here/bin/app/Backend.dll" </dev/null >>"$run/backend.log" 2>&1 &
echo $! >"$run/backend.pid"
for _ in $(seq 1 120); do
    code="$(curl -s -o /dev/null -w '%{http_code}' --max-time 2 "http://127.0.0.1:$http_port/rest/where?uak=x" || true)"
    if [ -n "$code" ] && [ "$code" != "000" ]; then
        say "stand-in server answers on http://127.0.0.1:$http_port (HTTP $code)"
        exit 0
    fi
    if ! pid_is "$run/backend.pid" "Backend.dll"; then
        say "the stand-in server stopped:"; tail -n 20 "$run/backend.log"; rm -f "$run/backend.pid"; exit 1
    fi
    sleep 0.5
done
say "the stand-in server does not answer after 60 s"; tail -n 20 "$run/backend.log"; exit 1
