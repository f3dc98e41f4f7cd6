#!/usr/bin/env bash
# Serves the site at http://127.0.0.1:8080/: fastcgi-mono-server4 on 127.0.0.1:9000 and nginx in front of it.
set -u
site=$(cd "$(dirname "$0")" && pwd)
run=$(mktemp -d)
fastcgi-mono-server4 --applications="${SITE_PATH:-/}:$site" --socket=tcp:127.0.0.1:9000 &
fastcgi=$!
nginx -p "$site/" -e stderr -c "$site/nginx.conf" -g "pid $run/nginx.pid; daemon off;" &
web=$!
trap 'kill $web $fastcgi 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
wait -n
