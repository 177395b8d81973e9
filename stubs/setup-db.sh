#!/bin/sh
# Starts the local PostgreSQL server that stands in for Netezza (stubs/netezza.sql), makes the role
# and database guna (password guna) and loads the test data. Run as root; .ci/run, the README's
# start and the tests' setup all use it. The DSN guna is in stubs/odbc.ini (export ODBCINI).
set -e
here=$(cd "$(dirname "$0")" && pwd)
version=$(ls /etc/postgresql | sort -n | tail -n 1)
pg_ctlcluster "$version" main start 2>/dev/null || true
until su postgres -c "pg_isready -q"; do sleep 1; done
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
DO $$ BEGIN
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'guna') THEN CREATE ROLE guna LOGIN PASSWORD 'guna'; END IF;
END $$;
SQL
if ! su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = 'guna'\"" | grep -q 1; then
  su postgres -c "createdb -O guna guna"
fi
su postgres -c "psql -q -v ON_ERROR_STOP=1 -d guna" < "$here/netezza.sql"
