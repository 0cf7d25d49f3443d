#!/usr/bin/env bash
# Creates a fresh Firebird 3 database (Debian's firebird3.0-server) for the server's Firebird data layer:
# localhost:/var/lib/firebird/3.0/data/zvit.fdb, made by SYSDBA with the tables of schema.sql, which the user ZVIT
# (password zvit) reads and writes (it makes no tables). Installs and starts the server when it is not there. Runs as root.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
db=/var/lib/firebird/3.0/data/zvit.fdb

if [ ! -x /usr/sbin/fbguard ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq firebird3.0-server firebird3.0-utils >/dev/null
fi
# shellcheck disable=SC1091
. /etc/firebird/3.0/SYSDBA.password
if ! (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; then
  runuser -u firebird -- /usr/sbin/fbguard -daemon -forever
  for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 0.2; done
fi

sysdba() { isql-fb -q -bail -user "$ISC_USER" -password "$ISC_PASSWORD" "$@"; }
# The server may hold the old database open, so it is dropped through the server, not removed.
if [ -f "$db" ]; then
  echo "DROP DATABASE;" | sysdba "localhost:$db"
fi
sysdba <<SQL
CREATE DATABASE 'localhost:$db' DEFAULT CHARACTER SET UTF8;
CREATE OR ALTER USER ZVIT PASSWORD 'zvit';
COMMIT;
SQL
sysdba "localhost:$db" -i "$here/schema.sql"
# The user of global.xml's Firebird connection (ZVIT, password zvit) reads and writes every table and sequence and
# runs every procedure; the procedures read and write every table. A restore of the whole base sets the sequences
# back (SET GENERATOR), which asks for ALTER ANY SEQUENCE.
sysdba "localhost:$db" <<'SQL'
SET TERM ^;
EXECUTE BLOCK AS
  DECLARE n VARCHAR(63);
  DECLARE p VARCHAR(63);
BEGIN
  FOR SELECT TRIM(RDB$RELATION_NAME) FROM RDB$RELATIONS WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0 INTO :n DO
  BEGIN
    EXECUTE STATEMENT 'GRANT ALL ON ' || n || ' TO USER ZVIT';
    FOR SELECT TRIM(RDB$PROCEDURE_NAME) FROM RDB$PROCEDURES WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0 INTO :p DO
      EXECUTE STATEMENT 'GRANT ALL ON ' || n || ' TO PROCEDURE ' || p;
  END
  FOR SELECT TRIM(RDB$PROCEDURE_NAME) FROM RDB$PROCEDURES WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0 INTO :p DO
    EXECUTE STATEMENT 'GRANT EXECUTE ON PROCEDURE ' || p || ' TO USER ZVIT';
  FOR SELECT TRIM(RDB$GENERATOR_NAME) FROM RDB$GENERATORS WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0 INTO :n DO
    EXECUTE STATEMENT 'GRANT USAGE ON SEQUENCE ' || n || ' TO USER ZVIT';
END^
SET TERM ;^
GRANT ALTER ANY SEQUENCE TO USER ZVIT;
COMMIT;
SQL
echo "Firebird database localhost:$db created"
