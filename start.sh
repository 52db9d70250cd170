#!/bin/bash
# Serves the site on http://127.0.0.1:8080/; "./start.sh test" runs the tests on a fresh database.
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
db=src/App_Data/site.sqlite
[ "$1" != test ] || rm -f $db
[ -f $db ] || sqlite3 $db < src/App_Data/schema.sql
[ "$1" != test ] || sqlite3 $db < tests/members.sql
mkdir -p run/tmp
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
trap exit INT TERM
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/run" -c ../nginx.conf &
[ "$1" = test ] || { wait; exit; }
for i in $(seq 60); do
    curl -sf -o /dev/null http://127.0.0.1:8080/WebService/NewLoginService.asmx && break
    sleep 2
done
SITE_DIR="$PWD/src" dotnet test tests
