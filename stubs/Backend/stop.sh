#!/usr/bin/env bash
# Stand-in for the agency's servers (REST API, map search, sync server), which can't be had here.
# Stops what start.sh started, by the pid files in run/: the stand-in server, then the MariaDB it started (a MariaDB
# that already ran before start.sh has no pid file and is left alone).
set -uo pipefail
run="$(cd "$(dirname "$0")" && pwd)/run"

stop_pid() {   # stop_pid NAME PATTERN: stops the process of run/NAME.pid when its command line matches PATTERN
    local file="$run/$1.pid" pid
    if [ ! -f "$file" ]; then echo "stop.sh: $1 not started by start.sh"; return 0; fi
    pid="$(cat "$file")"
    if kill -0 "$pid" 2>/dev/null && tr '\0' ' ' <"/proc/$pid/cmdline" | grep -q -- "$2"; then
        kill -TERM "$pid"
        for _ in $(seq 1 120); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
        if kill -0 "$pid" 2>/dev/null; then kill -KILL "$pid"; fi
        echo "stop.sh: $1 (pid $pid) stopped"
    else
        echo "stop.sh: $1 (pid $pid) was not running"
    fi
    rm -f "$file"
}

stop_pid backend "Backend.dll"
stop_pid mariadb "mariadbd\|mysqld"
