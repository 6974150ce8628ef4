#!/usr/bin/env bash
# Starts the Garratix site on 127.0.0.1: ./run.sh [port]   (default 8080). Ctrl-C stops it.
# Builds when needed, then runs Debian's fastcgi-mono-server4 over the site root 003_Garratix/ behind nginx.
set -euo pipefail
cd "$(dirname "$0")"
PORT="${1:-8080}"
FCGI_PORT=$((PORT + 1000))
ROOT="$PWD/003_Garratix"
RUN="$(mktemp -d /tmp/garratix-run.XXXXXX)"

if [ ! -f "$ROOT/bin/Garratix.dll" ] || [ -n "$(find 001_AppGlobalResources 002_GarratixBusinessLogic 003_Garratix/src stubs -newer "$ROOT/bin/Garratix.dll" \( -name '*.cs' -o -name '*.csproj' -o -name '*.csdl' -o -name '*.ssdl' -o -name '*.msl' -o -name '*.resx' \) -print -quit)" ]; then
    dotnet build 003_Garratix/Garratix.csproj -nologo -v q
fi

# The V2 JWT login reads these.
export ACCESS_SECRET_KEY="${ACCESS_SECRET_KEY:-garratix-access-secret-$(hostname)}"
export REFRESH_SECRET_KEY="${REFRESH_SECRET_KEY:-garratix-refresh-secret-$(hostname)}"
export TOKEN_EXPIRATION_HOUR="${TOKEN_EXPIRATION_HOUR:-12}"
export MONO_IOMAP=all

sed -e "s|@PORT@|$PORT|g; s|@FCGI_PORT@|$FCGI_PORT|g; s|@ROOT@|$ROOT|g; s|@RUN@|$RUN|g" host/nginx.conf > "$RUN/nginx.conf"

fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:$FCGI_PORT /printlog=false > "$RUN/fastcgi.log" 2>&1 &
FCGI_PID=$!
nginx -c "$RUN/nginx.conf" -p "$RUN" -g 'daemon off;' &
NGINX_PID=$!
stop() { kill "$NGINX_PID" "$FCGI_PID" 2>/dev/null || true; wait 2>/dev/null || true; rm -rf "$RUN"; }
trap stop EXIT INT TERM
echo "Garratix: http://127.0.0.1:$PORT/  (logs in $RUN)"
wait -n "$FCGI_PID" "$NGINX_PID"
