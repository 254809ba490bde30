#!/usr/bin/env bash
# Installs PostgreSQL from Debian if missing, starts it on 127.0.0.1, creates the role and database "backend"
# and loads the DAL's schema and functions; every step may run again.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
versao=$(ls /usr/lib/postgresql | sort -n | tail -1)
if ! pg_lsclusters -h | grep -q "^$versao main"; then
  pg_createcluster "$versao" main >/dev/null
fi
pg_ctlcluster "$versao" main start >/dev/null 2>&1 || true
for i in $(seq 1 30); do pg_isready -h 127.0.0.1 -q && break; sleep 1; done
psql_postgres() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -q "$@"; }
psql_postgres -tc "SELECT 1 FROM pg_roles WHERE rolname = 'backend'" | grep -q 1 \
  || psql_postgres -c "CREATE ROLE backend LOGIN PASSWORD 'backend'"
psql_postgres -tc "SELECT 1 FROM pg_database WHERE datname = 'backend'" | grep -q 1 \
  || psql_postgres -c "CREATE DATABASE backend OWNER backend"
export PGPASSWORD=backend PGOPTIONS='-c client_min_messages=warning'
for arquivo in 004_DAL/sql/schema.sql 004_DAL/sql/funcoes.sql; do
  psql -h 127.0.0.1 -U backend -d backend -v ON_ERROR_STOP=1 -q -f "$arquivo"
done
