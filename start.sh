#!/usr/bin/env bash
# Builds what is missing or out of date, then serves the program on 127.0.0.1:$PORT (8080 by default)
# with nginx in front of fastcgi-mono-server4 on $PORT + 1. Stays in the foreground; Ctrl-C ends both.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FCGI_PORT=$((PORT + 1))
web=$PWD/src

[ -d node_modules ] || npm install --no-audit --no-fund
dotnet build src/GridWithMultipleCharts -nologo -v q
[ "$web/bin/SQLite.Interop.dll" -nt stubs/SQLite.Interop.c ] ||
    gcc -shared -fPIC -O2 stubs/SQLite.Interop.c -lsqlite3 -o "$web/bin/SQLite.Interop.dll"
if [ ! "$web/App_Data/Northwind.db" -nt "$web/App_Data/Northwind.sql" ]; then
    rm -f "$web/App_Data/Northwind.db"
    sqlite3 "$web/App_Data/Northwind.db" < "$web/App_Data/Northwind.sql"
fi
if [ ! -f "$web/Scripts/kendo.all.min.js" ]; then
    mkdir -p "$web/Scripts" "$web/Content/fonts"
    cp node_modules/jquery/dist/jquery.min.js "$web/Scripts/jquery-2.1.4.min.js"
    cp node_modules/@progress/kendo-ui/umd/kendo.all.min.js "$web/Scripts/"
    css=node_modules/@progress/kendo-ui/css/web
    cp -r $css/kendo.common.css $css/kendo.default.css $css/Default $css/textures "$web/Content/"
    cp -r $css/fonts/glyphs "$web/Content/fonts/"
fi

run=$(mktemp -d)
sed -e "s|@RUN@|$run|g; s|@PORT@|$PORT|g; s|@FCGI@|$FCGI_PORT|g; s|@ROOT@|$web|g" nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:$FCGI_PORT &
pids=$!
nginx -c "$run/nginx.conf" &
pids="$pids $!"
trap 'exit' INT TERM
trap 'kill $pids 2>/dev/null; wait; rm -rf "$run"' EXIT
echo "Serving on http://127.0.0.1:$PORT/"
wait
