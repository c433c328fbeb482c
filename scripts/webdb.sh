#!/usr/bin/env bash
# Starts the local PostgreSQL 15 cluster (Debian's postgresql, installed beforehand) when it is not running, makes
# sure of the module's login role, and creates the Integrador web module's database ITG_DB when it is missing, from
# database/IntegradorWeb.sql and then every database/IntegradorWeb.*.sql in sorted order. ITG_DB_FRESH=1 drops it first.
# Settings: database/integradorweb.conf (ITG_HOST, ITG_PORT, ITG_DB, ITG_USER, ITG_PASSWORD); environment variables win.
set -euo pipefail
cd "$(dirname "$0")/.."
while IFS='=' read -r key value; do
  case "$key" in ITG_*) [ -n "${!key:-}" ] || export "$key=$value" ;; esac
done < database/integradorweb.conf
as_postgres=()
[ "$(id -u)" = 0 ] && as_postgres=(runuser -u postgres --)
admin() { "${as_postgres[@]}" psql -X -q -v ON_ERROR_STOP=1 -p "$ITG_PORT" -d postgres "$@"; }

if ! pg_isready -q -h "$ITG_HOST" -p "$ITG_PORT"; then
  pg_ctlcluster 15 main start
  for _ in $(seq 50); do pg_isready -q -h "$ITG_HOST" -p "$ITG_PORT" && break; sleep 0.2; done
fi

admin -v user="$ITG_USER" -v password="$ITG_PASSWORD" <<'SQL'
SELECT format('CREATE ROLE %I LOGIN', :'user') WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = :'user') \gexec
ALTER ROLE :"user" PASSWORD :'password';
SQL
if [ "${ITG_DB_FRESH:-}" = 1 ]; then
  admin -v db="$ITG_DB" <<< 'DROP DATABASE IF EXISTS :"db" WITH (FORCE);'
fi
if [ -z "$(admin -tA -v db="$ITG_DB" <<< "SELECT 1 FROM pg_database WHERE datname = :'db';")" ]; then
  echo "creating the Integrador web database $ITG_DB"
  admin -v db="$ITG_DB" -v user="$ITG_USER" <<< 'CREATE DATABASE :"db" OWNER :"user" ENCODING UTF8 TEMPLATE template0;'
  for f in database/IntegradorWeb.sql $(ls database/IntegradorWeb.*.sql 2>/dev/null | sort); do
    PGPASSWORD="$ITG_PASSWORD" psql -X -q -v ON_ERROR_STOP=1 -h "$ITG_HOST" -p "$ITG_PORT" -U "$ITG_USER" -d "$ITG_DB" -f "$f"
  done
fi
