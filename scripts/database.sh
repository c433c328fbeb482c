#!/usr/bin/env bash
# Starts the local Firebird 3 server (Debian's firebird3.0-server, installed beforehand) on 127.0.0.1
# when it is not running, and creates the book database BIBL from database/BIBL.sql when it is missing.
# Settings: database/bibl.conf (BIBL_HOST, BIBL_PATH, BIBL_USER, BIBL_PASSWORD); environment variables win.
set -euo pipefail
cd "$(dirname "$0")/.."
while IFS='=' read -r key value; do
  case "$key" in BIBL_*) [ -n "${!key:-}" ] || export "$key=$value" ;; esac
done < database/bibl.conf
db="$BIBL_HOST:$BIBL_PATH"
password=${BIBL_PASSWORD//\'/\'\'}
secdb=${FIREBIRD_SECURITY_DB:-/var/lib/firebird/3.0/system/security3.fdb}
as_firebird=()
[ "$(id -u)" = 0 ] && as_firebird=(runuser -u firebird --)
running() { (exec 3<>"/dev/tcp/$BIBL_HOST/3050") 2>/dev/null; }
signin() { echo "QUIT;" | isql-fb -q -user "$BIBL_USER" -password "$BIBL_PASSWORD" "$db" 2>&1; }

# A server started by the package's own init script, before the user existed, is stopped to add it.
if running && signin | grep -q "user name and password" && [ -x /etc/init.d/firebird3.0 ]; then
  /etc/init.d/firebird3.0 stop
fi

if ! running; then
  # While the server is down its security database opens directly (embedded, no password), so the
  # programs' user is made sure of here, with the right to create databases.
  printf "CREATE OR ALTER USER %s PASSWORD '%s';\nGRANT CREATE DATABASE TO USER %s;\nCOMMIT;\n" \
    "$BIBL_USER" "$password" "$BIBL_USER" | "${as_firebird[@]}" isql-fb -q -user SYSDBA "$secdb"
  if [ "$(id -u)" = 0 ]; then mkdir -p /run/firebird3.0 && chown firebird:firebird /run/firebird3.0; fi
  "${as_firebird[@]}" /usr/sbin/fbguard -daemon -forever
  for _ in $(seq 50); do running && break; sleep 0.2; done
  running || { echo "Firebird did not start on $BIBL_HOST:3050" >&2; exit 1; }
fi

# BIBL_FRESH=1 (the test command) drops the database first, so every run starts from the script's rows.
if [ "${BIBL_FRESH:-}" = 1 ] && [ -z "$(signin)" ]; then
  echo "DROP DATABASE;" | isql-fb -q -user "$BIBL_USER" -password "$BIBL_PASSWORD" "$db"
fi

if [ -n "$(signin)" ]; then
  echo "creating the book database $db"
  { echo "CREATE DATABASE '$db' USER '$BIBL_USER' PASSWORD '$password' DEFAULT CHARACTER SET UTF8;"
    cat database/BIBL.sql; } | isql-fb -q -b -ch UTF8
fi
