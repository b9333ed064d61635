#!/bin/bash
# Serves the site on http://127.0.0.1:$PORT/ through nginx and fastcgi-mono-server4 until stopped.
# WEB_ROOT (default web/) is the site folder; its database is made from schema.sql when missing.
set -e
here=$(cd "$(dirname "$0")" && pwd)
web=${WEB_ROOT:-$here/web}
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1))}
[ -f "$web/bin/Site.dll" ] || dotnet build "$here/Site.csproj"
[ -f "$web/App_Data/site.db" ] || sqlite3 "$web/App_Data/site.db" < "$web/App_Data/schema.sql"
run=$(mktemp -d)
chmod 777 "$run"
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
  access_log off;
  client_max_body_size 10m;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  server {
    listen 127.0.0.1:$PORT;
    root $web;
    location / {
      index Default.aspx;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:$FCGI_PORT &
fcgi=$!
nginx -p "$run" -c "$run/nginx.conf" &
ngx=$!
trap 'kill $fcgi $ngx 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "serving $web on http://127.0.0.1:$PORT/"
wait -n
