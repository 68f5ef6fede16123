#!/bin/sh
# Creates the local PostgreSQL database of the program (run as root).
# Starts PostgreSQL 15 if needed, creates role "masters" and database "masters" ($MASTERS_DB) if missing and loads
# schema.sql and seed.sql into a new database. --reset drops the database and creates it again.
# Connection string: Host=127.0.0.1;Port=5432;Database=masters;Username=masters;Password=masters
set -e
cd "$(dirname "$0")"
DB=${MASTERS_DB:-masters}
ROLE=masters

pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start

su_psql() { PGOPTIONS="-c client_min_messages=warning" runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 -tA -c "$1"; }

if [ "$(su_psql "SELECT 1 FROM pg_roles WHERE rolname = '$ROLE'")" != 1 ]; then
    su_psql "CREATE ROLE $ROLE LOGIN PASSWORD '$ROLE'"
fi
if [ "$1" = "--reset" ]; then
    su_psql "DROP DATABASE IF EXISTS $DB WITH (FORCE)"
fi
if [ "$(su_psql "SELECT 1 FROM pg_database WHERE datname = '$DB'")" != 1 ]; then
    su_psql "CREATE DATABASE $DB OWNER $ROLE"
    if ! (for f in schema.sql seed.sql; do
              PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=$ROLE psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U $ROLE -d $DB -f $f || exit 1
          done); then
        su_psql "DROP DATABASE $DB"
        echo "loading $DB failed" >&2
        exit 1
    fi
    echo "database $DB created"
fi
