#!/usr/bin/env bash
# Starts the web program: builds it, installs the site's bin, starts the project's PostgreSQL
# cluster (.ci/pg.sh sets its port), fills the demo database, an SMTP debugging server,
# fastcgi-mono-server4 (MONO_IOMAP=all) and nginx on 127.0.0.1. `bash start.sh stop` stops them.
set -e
cd "$(dirname "$0")"
HTTP_PORT=${HTTP_PORT:-8080}; FCGI_PORT=${FCGI_PORT:-9000}; run=/tmp/alsatro-web-run
stop() {
  [ -f $run/nginx.pid ] && kill "$(cat $run/nginx.pid)" 2>/dev/null || true
  for p in fcgi smtp; do [ -f $run/$p.pid ] && kill "$(cat $run/$p.pid)" 2>/dev/null || true; done
  rm -f $run/*.pid
}
if [ "$1" = stop ]; then stop; bash .ci/pg.sh stop; exit 0; fi
stop; mkdir -p $run /tmp/alsatro-files
dotnet build -v q 004_AlsaTro/AlsaTro.csproj
mkdir -p web/bin && cp 004_AlsaTro/bin/Debug/net48/*.dll web/bin/
source .ci/pg.sh start
sed -i "s#\"127.0.0.1:[0-9]*\"/>#\"127.0.0.1:$PGPORT\"/>#" web/web.config
PGOPTIONS="-c client_min_messages=warning" psql -q -v ON_ERROR_STOP=1 -U postgres -d alsatro -f web/sql/demo.sql >/dev/null
python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:2525 >$run/smtp.log 2>&1 & echo $! >$run/smtp.pid
LANG=cs_CZ.UTF-8 MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$PWD/web" \
  /socket=tcp:127.0.0.1:$FCGI_PORT >$run/fcgi.log 2>&1 & echo $! >$run/fcgi.pid
cat >$run/nginx.conf <<CONF
user root;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
  access_log $run/nginx-access.log;
  server {
    listen 127.0.0.1:$HTTP_PORT;
    root $PWD/web;
    index login.aspx;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
nginx -c $run/nginx.conf
echo "AlsaTro: http://127.0.0.1:$HTTP_PORT/  (logins: alice/alice123, bob/bob123; stop: bash start.sh stop)"
