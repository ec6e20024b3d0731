#!/usr/bin/env bash
# Starts and stops the SQL Server stand-in: MariaDB (port 3307, socket and data in stubs/data/) and
# SqlServerStandIn (TDS on 127.0.0.1:1433), which hands the program's SQL to MariaDB.
#   stubs/sqlserver.sh start   start both (create the data folder and load db/*.sql the first time)
#   stubs/sqlserver.sh stop    stop both, by the process ids recorded in the data folder
#   stubs/sqlserver.sh reset   stop, delete the data folder, start (reloads db/*.sql)
set -euo pipefail

here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
repo="$(cd "$here/.." && pwd)"
data="$here/data"
sock="$data/mysqld.sock"
mpid="$data/mariadbd.pid"
spid="$data/standin.pid"
proj="$here/SqlServerStandIn"

alive() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

mariadb_args() {
  local args=(--no-defaults --datadir="$data" --port=3307 --bind-address=127.0.0.1
    --socket="$sock" --pid-file="$mpid" --log-error="$data/mariadbd.err"
    --lower-case-table-names=1 --sql-mode=MSSQL --skip-name-resolve
    --character-set-server=utf8mb4 --collation-server=utf8mb4_spanish_ci)
  if [ "$(id -u)" = 0 ]; then args+=(--user=root); fi
  printf '%s\n' "${args[@]}"
}

wait_port() { # host port seconds
  local i
  for ((i = 0; i < $3 * 5; i++)); do
    if (exec 3<>"/dev/tcp/$1/$2") 2>/dev/null; then return 0; fi
    sleep 0.2
  done
  return 1
}

start_mariadb() {
  local fresh=0
  if alive "$mpid"; then return 0; fi
  if [ ! -d "$data/mysql" ]; then
    fresh=1
    rm -rf "$data"; mkdir -p "$data"
    local user=(); if [ "$(id -u)" = 0 ]; then user=(--user=root); fi
    mariadb-install-db --no-defaults --datadir="$data" "${user[@]}" --lower-case-table-names=1 \
      --auth-root-authentication-method=normal --skip-test-db >"$data/install.log" 2>&1 \
      || { cat "$data/install.log" >&2; rm -rf "$data"; exit 1; }
  fi
  mapfile -t args < <(mariadb_args)
  nohup mariadbd "${args[@]}" >/dev/null 2>&1 &
  local i
  for ((i = 0; i < 300; i++)); do
    if mariadb-admin --no-defaults --socket="$sock" -u root ping >/dev/null 2>&1; then break; fi
    sleep 0.2
  done
  mariadb-admin --no-defaults --socket="$sock" -u root ping >/dev/null 2>&1 \
    || { echo "mariadbd did not start, see $data/mariadbd.err" >&2; tail -20 "$data/mariadbd.err" >&2; exit 1; }
  if [ "$fresh" = 1 ]; then
    local f
    for f in "$repo"/db/*.sql; do
      [ -e "$f" ] || continue
      if ! mariadb --no-defaults --socket="$sock" -u root --default-character-set=utf8mb4 <"$f"; then
        echo "loading $f failed; removing the data folder so the next start loads again" >&2
        stop_one "$mpid"; rm -rf "$data"; exit 1
      fi
    done
  fi
}

start_standin() {
  if alive "$spid"; then return 0; fi
  dotnet build "$proj/SqlServerStandIn.csproj" -c Release -nologo -v q -clp:ErrorsOnly >"$data/build.log" 2>&1 \
    || { cat "$data/build.log" >&2; exit 1; }
  nohup dotnet "$proj/bin/Release/net10.0/SqlServerStandIn.dll" >>"$data/standin.log" 2>&1 &
  echo $! >"$spid"
  wait_port 127.0.0.1 1433 60 || { echo "the stand-in did not open 1433, see $data/standin.log" >&2; tail -20 "$data/standin.log" >&2; exit 1; }
}

stop_one() { # pidfile
  local p i
  [ -f "$1" ] || return 0
  p="$(cat "$1")"
  if kill -0 "$p" 2>/dev/null; then
    kill "$p" 2>/dev/null || true
    for ((i = 0; i < 150; i++)); do kill -0 "$p" 2>/dev/null || break; sleep 0.2; done
    kill -0 "$p" 2>/dev/null && kill -9 "$p" 2>/dev/null || true
  fi
  rm -f "$1"
}

case "${1:-}" in
  start) start_mariadb; start_standin ;;
  stop) stop_one "$spid"; stop_one "$mpid" ;;
  reset) stop_one "$spid"; stop_one "$mpid"; rm -rf "$data"; start_mariadb; start_standin ;;
  *) echo "usage: $0 start|stop|reset" >&2; exit 2 ;;
esac
