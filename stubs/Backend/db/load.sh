#!/usr/bin/env bash
# Part of the stand-in for the agency's backend (SQL Server in reality; MariaDB here): loads the database.
# Starts nothing. Given a running MariaDB server it (re)creates database `bellenor`, loads schema.sql, every
# procs_*.sql in name order, then seed.sql, and creates/updates the program's account shopuser/shoppw
# (@127.0.0.1 and @localhost) with rights on bellenor.*. Runs the `mariadb` client as root.
# Environment:
#   MARIADB_SOCKET  server socket (default /run/mysqld/mysqld.sock); used unless MARIADB_PORT is set
#   MARIADB_PORT    connect over TCP 127.0.0.1:<port> instead of the socket
#   MARIADB_HOST    host for TCP (default 127.0.0.1)
#   MARIADB_USER / MARIADB_PASSWORD   admin account (default root, no password)
#   DB_NAME         database name (default bellenor)
#   DB_APP_USER / DB_APP_PASSWORD     program account (default shopuser / shoppw)
# Exits non-zero on the first SQL error.
set -euo pipefail

here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
db="${DB_NAME:-bellenor}"
app_user="${DB_APP_USER:-shopuser}"
app_pw="${DB_APP_PASSWORD:-shoppw}"

client=(mariadb --user="${MARIADB_USER:-root}" --default-character-set=utf8mb4 --batch)
if [ -n "${MARIADB_PASSWORD:-}" ]; then client+=(--password="$MARIADB_PASSWORD"); fi
if [ -n "${MARIADB_PORT:-}" ]; then
    client+=(--protocol=TCP --host="${MARIADB_HOST:-127.0.0.1}" --port="$MARIADB_PORT")
else
    client+=(--protocol=SOCKET --socket="${MARIADB_SOCKET:-/run/mysqld/mysqld.sock}")
fi

run_file() {   # run_file <file> : load one SQL file into the database
    echo "load.sh: $(basename "$1")"
    "${client[@]}" "$db" < "$1"
}

# names are only letters, digits and '_' (they go into SQL text below)
for n in "$db" "$app_user"; do
    [[ "$n" =~ ^[A-Za-z0-9_]+$ ]] || { echo "load.sh: bad name '$n'" >&2; exit 2; }
done
pw_sql="${app_pw//\\/\\\\}"; pw_sql="${pw_sql//\'/\\\'}"

"${client[@]}" -e "DROP DATABASE IF EXISTS \`$db\`; CREATE DATABASE \`$db\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;"

run_file "$here/schema.sql"
shopt -s nullglob
procs=("$here"/procs_*.sql)
shopt -u nullglob
if [ ${#procs[@]} -gt 0 ]; then
    IFS=$'\n' procs=($(printf '%s\n' "${procs[@]}" | LC_ALL=C sort)); unset IFS
    for f in "${procs[@]}"; do run_file "$f"; done
fi
run_file "$here/seed.sql"

"${client[@]}" <<SQL
CREATE USER IF NOT EXISTS '$app_user'@'127.0.0.1' IDENTIFIED BY '$pw_sql';
CREATE USER IF NOT EXISTS '$app_user'@'localhost' IDENTIFIED BY '$pw_sql';
ALTER USER '$app_user'@'127.0.0.1' IDENTIFIED BY '$pw_sql';
ALTER USER '$app_user'@'localhost' IDENTIFIED BY '$pw_sql';
GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE, SHOW VIEW ON \`$db\`.* TO '$app_user'@'127.0.0.1';
GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE, SHOW VIEW ON \`$db\`.* TO '$app_user'@'localhost';
GRANT SELECT ON mysql.proc TO '$app_user'@'127.0.0.1';
GRANT SELECT ON mysql.proc TO '$app_user'@'localhost';
FLUSH PRIVILEGES;
SQL
echo "load.sh: database '$db' loaded; account '$app_user' ready"
