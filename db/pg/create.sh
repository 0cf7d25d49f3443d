#!/usr/bin/env bash
# Creates a fresh database "zvit" (user zvit, password zvit) on the PostgreSQL at localhost:5432 that
# config/global.xml names, with the tables of schema.sql. When nothing answers there, a cluster of
# the machine's PostgreSQL 15 is made under $ZVIT_PGDATA (default /tmp/zvit-pg) and started.
# Runs as root (the server runs as the user postgres).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
bin="${PG_BIN:-/usr/lib/postgresql/15/bin}"
data="${ZVIT_PGDATA:-/tmp/zvit-pg}"
as_pg() { runuser -u postgres -- "$@"; }

if ! "$bin/pg_isready" -q -h localhost -p 5432; then
  if [ ! -f "$data/PG_VERSION" ]; then
    mkdir -p "$data" && chown postgres "$data"
    as_pg "$bin/initdb" -D "$data" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >/dev/null
  fi
  as_pg "$bin/pg_ctl" -D "$data" -l "$data/server.log" -o "-p 5432 -k /tmp" -w start >/dev/null
fi

psql_admin() { as_pg "$bin/psql" -h localhost -p 5432 -U postgres -v ON_ERROR_STOP=1 -q "$@"; }
psql_admin -d postgres -c "DO \$\$BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'zvit') THEN CREATE ROLE zvit LOGIN PASSWORD 'zvit'; END IF; END\$\$;"
psql_admin -d postgres -c "DROP DATABASE IF EXISTS zvit WITH (FORCE);"
psql_admin -d postgres -c "CREATE DATABASE zvit OWNER zvit ENCODING 'UTF8';"
# The payroll sends dates as quoted dd.MM.yy(yy) literals (Firebird reads them day first): the database reads them so too.
psql_admin -d postgres -c "ALTER DATABASE zvit SET datestyle TO 'ISO, DMY';"
# The payroll writes a person's UKR_GROMAD (smallint, as the ESV report's CASE ... ELSE 0 reads it) as a bool parameter,
# which Firebird's client converts and PostgreSQL takes only by an assignment cast (made by the superuser).
psql_admin -d zvit -c "CREATE FUNCTION bool_smallint(boolean) RETURNS smallint LANGUAGE sql IMMUTABLE AS 'SELECT \$1::int::smallint'; CREATE CAST (boolean AS smallint) WITH FUNCTION bool_smallint(boolean) AS ASSIGNMENT;"
PGPASSWORD=zvit "$bin/psql" -h localhost -p 5432 -U zvit -d zvit -v ON_ERROR_STOP=1 -q -f "$here/schema.sql"
echo "PostgreSQL database zvit created on localhost:5432"
