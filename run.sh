#!/usr/bin/env bash
# ./run.sh start: build, start MariaDB, fastcgi-mono-server4 and nginx, and serve
#   http://127.0.0.1:8080/Home.aspx until stopped.
# ./run.sh test: the same on freshly loaded seed data, then the tests; stops all that it started.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
mode=${1:-start}
export SITE_URL=${SITE_URL:-http://127.0.0.1:8080/}

dotnet build "$here/src/Enterprise.csproj" -nologo -v quiet
db_started=
if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null
    db_started=1
fi
mysql -e "CREATE DATABASE IF NOT EXISTS enterprise; CREATE USER IF NOT EXISTS 'enterprise'@'127.0.0.1' IDENTIFIED BY 'enterprise';
    GRANT ALL ON enterprise.* TO 'enterprise'@'127.0.0.1';"
if [ "$mode" = test ] || ! mysql enterprise -e "SELECT 1 FROM Tender LIMIT 1" >/dev/null 2>&1; then
    mysql enterprise < "$here/db/schema.sql"
fi

fastcgi-mono-server4 /applications=/:"$here/src" /socket=tcp:127.0.0.1:9000 >/tmp/enterprise-mono.log 2>&1 &
mono_pid=$!
nginx -p "$here/" -c nginx.conf -e /tmp/enterprise-nginx-error.log
stop() {
    kill "$mono_pid" 2>/dev/null || true
    nginx -p "$here/" -c nginx.conf -e /tmp/enterprise-nginx-error.log -s stop || true
    [ -z "$db_started" ] || service mariadb stop >/dev/null
}
trap stop EXIT
trap "exit 1" INT TERM
for i in $(seq 60); do
    curl -sf -o /dev/null "${SITE_URL}Home.aspx" && break
    sleep 1
done

if [ "$mode" = test ]; then
    dotnet test "$here/tests" -nologo
else
    echo "Serving ${SITE_URL}Home.aspx; stop with Ctrl+C"
    wait "$mono_pid"
fi
