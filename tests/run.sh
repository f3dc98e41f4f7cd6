#!/usr/bin/env bash
# Starts the site with start.sh, asks for its pages over HTTP and checks the header that Base/Global.master writes.
set -u
cd "$(dirname "$0")/.."
log=$(mktemp)
passed=0 failed=0
check() { # $1: what is checked; then a command that succeeds when it holds
    local name=$1
    shift
    if "$@"; then
        passed=$((passed + 1))
        echo "ok: $name"
    else
        failed=$((failed + 1))
        echo "FAILED: $name"
    fi
}
serve() { # $1: the path the site runs under
    SITE_PATH=$1 bash start.sh >> "$log" 2>&1 &
    site=$!
    for _ in $(seq 60); do
        curl -sf -o /dev/null "http://127.0.0.1:8080$1/" && return
        sleep 1
    done
}
stop() {
    kill "$site"
    wait "$site"
}
get() {
    page=$(curl -s "http://127.0.0.1:8080$1")
}
has() {
    grep -qF -- "$1" <<< "$page"
}
no_token() {
    ! grep -qE '<(SITE_URL|IMAGE_SKIN_PATH|APP_VERSION|PROJECT_CACHE_VERSION|SKIN_NAME)>' <<< "$page"
}
global_scripts() {
    [ "$(grep -cE 'javascript/global/(constants|util|cache)\.js|DYNAMIC_22\.generated' <<< "$page")" = "$1" ]
}
in_head() {
    sed -n '/<head>/,/<\/head>/p' <<< "$page" | grep -qF -- "$1"
}

serve ""
get /
check "home page: favicon from Web.config" has 'href="/images/skin/default/icons/favicon.ico?v=1.0.0&pc=1"'
check "home page: skin style from Web.config" has 'href="/style/skin/default/private.css?v=1.0.0&pc=1"'
check "home page: no token left" no_token
check "home page: global scripts" global_scripts 4
check "home page: its line in the body" has '<p>Welcome to the site.</p>'
get /tests/StrictMode.aspx
check "strict mode: global scripts left out" global_scripts 0
check "strict mode: general scripts kept" has 'src="/javascript/general/jquery-1.9.1.min.js?v=1.0.0&pc=1"'
check "strict mode: Head content in the head" in_head '<meta name="page" content="strict" />'
get /tests/PlainPage.aspx
check "not a BasePage: global scripts" global_scripts 4
stop

serve /shop
get /shop/
check "under /shop: links start with /shop/" has 'src="/shop/javascript/general/jquery-1.9.1.min.js?v=1.0.0&pc=1"'
stop

[ "$failed" = 0 ] || cat "$log"
rm -f "$log"
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
