#!/usr/bin/env bash
# HTTP tests of the program's jobs: builds and starts it on a free loopback port, checks with curl.
cd "$(dirname "$0")"
busy() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }
PORT=$((20000 + RANDOM % 20000))
while busy $PORT || busy $((PORT + 1)); do PORT=$((PORT + 2)); done
log=$(mktemp)
PORT=$PORT ./start.sh > "$log" 2>&1 &
server=$!
trap 'kill $server; wait $server; rm -f "$log"' EXIT
base=http://127.0.0.1:$PORT
for i in $(seq 180); do curl -sf "$base/Home/About" > /dev/null && break; sleep 1; done
curl -sf "$base/Home/About" > /dev/null || tail -20 "$log"

passed=0 failed=0
check() { # name, got, expected
    if [ "$2" = "$3" ]; then passed=$((passed + 1)); else
        failed=$((failed + 1)); printf 'FAIL: %s\n  got:      %s\n  expected: %s\n' "$1" "$2" "$3"; fi
}
get() { curl -s "$base$1"; }

home=$(get /)
assets=$(grep -oE '(src|href)="/[^"]*"' <<< "$home" | cut -d'"' -f2)
check "home page and its scripts and styles" "$(grep -o 'Welcome to ASP.NET MVC!' <<< "$home") $(
    for a in $assets; do curl -s -o /dev/null -w '%{http_code} ' "$base$a"; done)" \
    "Welcome to ASP.NET MVC! 200 200 200 200 "
check "about page" "$(get /Home/About | grep -o '<h2>About</h2>')" "<h2>About</h2>"
check "customers" "$(get /Home/Customers)" \
    '[{"CustomerID":"ALFKI","CompanyName":"Alfreds Futterkiste"},{"CustomerID":"ANATR","CompanyName":"Ana Trujillo Emparedados y helados"},{"CustomerID":"AROUT","CompanyName":"Around the Horn"},{"CustomerID":"BERGS","CompanyName":"Berglunds snabbkop"}]'
check "one customer's orders, none for an empty userID" "$(
    get '/Home/Orders?userID=ALFKI' | grep -oE '"(OrderID|CustomerID|Freight)":[^,]+' | paste -sd ' ') $(
    get '/Home/Orders?userID=')" \
    '"OrderID":10643 "CustomerID":"ALFKI" "Freight":29.46} "OrderID":10692 "CustomerID":"ALFKI" "Freight":61.02}] []'
check "pie placeholder" "$(get /Home/PieData)" '[{"Label":"Just empty.","Value":1}]'
# Subtotals 88.8, 480, 139.75, 796.5 and 878 average 476.61; order 10643's is 796.5, order 1 has none.
check "pie average and one order's subtotal" "$(get '/Home/PieData?orderID=10643') $(get '/Home/PieData?orderID=1')" \
    '[{"Label":"Average for all sales","Value":476},{"Label":"Subtotal for 10643","Value":796}] [{"Label":"Average for all sales","Value":476},{"Label":"Subtotal for 1","Value":0}]'
check "sales totals by month" "$(curl -s -X POST "$base/revenue/getRevenue")" \
    '[{"MonthNumber":9,"MonthName":"September","Revenue":88.8},{"MonthNumber":10,"MonthName":"October","Revenue":480.0},{"MonthNumber":8,"MonthName":"August","Revenue":936.25},{"MonthNumber":10,"MonthName":"October","Revenue":878.0}]'
check "unhandled error goes to the error view" "$(
    curl -s -w ' %{http_code}' "$base/revenue/getRevenue" | tr -d '\n')" \
    "Sorry, an error occurred while processing your request. 500"

echo "$passed passed, $failed failed"
(( failed == 0 ))
