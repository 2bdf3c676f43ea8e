#!/usr/bin/env bash
# The page's test: starts the site as ./start does and checks that /WebForm1.aspx shows both tables filled.
cd "$(dirname "$0")/.."
setsid ./start > /dev/null 2>&1 &
trap 'kill -- -$!' EXIT
for i in $(seq 120); do
    page=$(curl -sf -m 60 http://127.0.0.1:8080/WebForm1.aspx) && break
    kill -0 $! 2>/dev/null && sleep 2 || break
done
row() { local tag=$1; shift; printf "<tr>"; printf "<$tag>%s</$tag>" "$@"; printf "</tr>"; }
table() { printf '%s\n' "$page" | grep -F "$1" | grep -F "$2" | grep -qF "$3"; }
if table "$(row th 产品编号 产品名称 单价 库存量 产地)" "$(row td A001 苹果 10 300 中国)" "$(row td A012 提子 330 470 中国)" &&
   table "$(row th 供应商 产品名称 产品编号 产品ID 产地)" "$(row td 王大牛 玻璃杯 10 300 中国)" "$(row td 王牛二 玻璃杯 30 400 中国)"; then
    echo "1 passed, 0 failed"
else
    printf '%s\n' "$page"
    echo "0 passed, 1 failed"
    exit 1
fi
