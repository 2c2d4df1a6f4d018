#!/usr/bin/env bash
# ./run.sh test    prepares PostgreSQL, builds, and runs the tests.
# ./run.sh start   prepares PostgreSQL, builds, and serves the site at http://127.0.0.1:8080/
#                  (fastcgi-mono-server4 behind nginx) until stopped.
set -euo pipefail
cd "$(dirname "$0")"

# Starts PostgreSQL, creates the role syvirex and the database $1 if missing, and loads the schema.
prepare_database() {
    service postgresql start >/dev/null
    as_postgres() { (cd / && runuser -u postgres -- psql -qtAc "$1"); }
    [ "$(as_postgres "SELECT 1 FROM pg_roles WHERE rolname = 'syvirex'")" = 1 ] ||
        as_postgres "CREATE ROLE syvirex LOGIN PASSWORD 'syvirex'"
    [ "$(as_postgres "SELECT 1 FROM pg_database WHERE datname = '$1'")" = 1 ] ||
        as_postgres "CREATE DATABASE $1 OWNER syvirex ENCODING 'UTF8' TEMPLATE template0"
    PGPASSWORD=syvirex PGOPTIONS='--client-min-messages=warning' \
        psql -q -h localhost -U syvirex -d "$1" -f SYVIREX.NBearDAL/schema.sql
}

case "${1:-}" in
    test)
        prepare_database syvirex_test
        dotnet test SYVIREX.sln
        ;;
    start)
        prepare_database syvirex
        dotnet build SYVIREX.Web/SYVIREX.Web.csproj
        fastcgi-mono-server4 /applications=/:"$PWD/SYVIREX.Web" /socket=tcp:127.0.0.1:9000 &
        fastcgi=$!
        trap 'kill $fastcgi' EXIT
        echo "SYVIREX at http://127.0.0.1:8080/ (Ctrl-C stops it)"
        nginx -p "$PWD/SYVIREX.Web/" -c nginx.conf
        ;;
    *)
        echo "usage: $0 test|start" >&2
        exit 2
        ;;
esac
