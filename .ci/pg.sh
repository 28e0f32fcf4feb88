#!/usr/bin/env bash
# The project's own PostgreSQL cluster on 127.0.0.1: `pg.sh start` / `pg.sh stop`.
# The port is set here only; tests read it from PGPORT.
export PGPORT=${PGPORT:-5433} PGHOST=127.0.0.1 PGDATA=${PGDATA:-/tmp/alsatro-pg}
bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
as_pg() { if [ "$(id -u)" = 0 ]; then su postgres -s /bin/bash -c "$*"; else bash -c "$*"; fi; }
case "$1" in
start)
  if [ ! -f "$PGDATA/PG_VERSION" ]; then
    mkdir -p "$PGDATA"; [ "$(id -u)" = 0 ] && chown postgres "$PGDATA"
    as_pg "$bin/initdb -D $PGDATA -U postgres -A trust >/dev/null" || exit 1
  fi
  as_pg "$bin/pg_ctl -D $PGDATA status >/dev/null" ||
    as_pg "$bin/pg_ctl -D $PGDATA -o '-h 127.0.0.1 -p $PGPORT -k /tmp' -l $PGDATA/log -w start >/dev/null" || exit 1
  psql -U postgres -tAc "select 1 from pg_database where datname='alsatro'" | grep -q 1 || psql -U postgres -qc "create database alsatro" ;;
stop)
  as_pg "$bin/pg_ctl -D $PGDATA -m fast -w stop >/dev/null" ;;
esac
