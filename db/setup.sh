#!/usr/bin/env bash
# Installs and starts PostgreSQL, and loads an empty Nirou_Ens database.
set -euo pipefail
cd "$(dirname "$0")"
if ! dpkg -s postgresql >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
service postgresql start
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -c "ALTER USER postgres PASSWORD 'postgres'"
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -f - < Nirou_Ens.sql
