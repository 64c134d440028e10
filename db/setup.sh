#!/bin/bash
# Installs PostgreSQL where it is missing, starts it and creates demo4 afresh from demo4.sql.
set -e
cd "$(dirname "$0")"
command -v pg_ctlcluster >/dev/null || { apt-get update && apt-get install -y postgresql; }
# A server killed without shutting down leaves its socket lock behind; with none answering, it is stale.
pg_isready -q || rm -f /var/run/postgresql/.s.PGSQL.*.lock
service postgresql start
runuser -u postgres -- psql -q -c "ALTER USER postgres PASSWORD 'postgres'" \
    -c "DROP DATABASE IF EXISTS demo4 WITH (FORCE)" -c "CREATE DATABASE demo4"
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -d demo4 < demo4.sql
