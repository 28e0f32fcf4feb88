#!/usr/bin/env bash
# End-to-end check of the started site (bash start.sh) as a user meets it: log in, the overview,
# a refused log-in and the JSON handler. Prints "N passed, N failed"; exits 1 on a failure.
U=http://127.0.0.1:${HTTP_PORT:-8080}; jar=$(mktemp); pass=0; fail=0
check() { if echo "$2" | grep -q -- "$3"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAILED: $1"; fi; }
login() {
  rm -f "$jar"; local page vs ev
  page=$(curl -s -c "$jar" -b "$jar" "$U/login.aspx")
  vs=$(echo "$page" | grep -o 'id="__VIEWSTATE" value="[^"]*"' | sed 's/.*value="//;s/"$//')
  ev=$(echo "$page" | grep -o 'id="__EVENTVALIDATION" value="[^"]*"' | sed 's/.*value="//;s/"$//')
  curl -s -c "$jar" -b "$jar" -w '%{redirect_url}' --data-urlencode "__VIEWSTATE=$vs" \
    --data-urlencode "__EVENTVALIDATION=$ev" -d "login=$1&password=$2&submit=1" "$U/login.aspx"
}
for i in $(seq 90); do curl -sf -o /dev/null "$U/login.aspx" && break; sleep 1; done
check "wrong password refused" "$(login alice wrong)" "Nesprávné jméno nebo heslo"
check "alice logs in" "$(login alice alice123)" "overview.aspx"
page=$(curl -s -b "$jar" "$U/overview.aspx")
check "overview: roles" "$page" "Referent"
check "overview: folder tree" "$page" "row_click('f_orders')"
check "role switch" "$(curl -s -b "$jar" "$U/overview.aspx?ur=viewer")" 'class="selected" ><a class="">Náhled'
check "get_sql_row" "$(curl -s -b "$jar" "$U/AsyncJSON.ashx?action=get_sql_row&sql=s_customer_row&customer_id=1")" "state:1,id:'1',name:'Jan Novák'"
check "unknown action" "$(curl -s -b "$jar" "$U/AsyncJSON.ashx?action=nope")" "state:2,error:'unsupported action'"
rm -f "$jar"; echo "$pass passed, $fail failed"; [ $fail = 0 ]
