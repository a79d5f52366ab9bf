#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:8080/ (nginx in front of fastcgi-mono-server4)
# until stopped.
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
web="$root/src"
dotnet build "$web/CustomHtmlHelpers.csproj" -nologo -v quiet
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:8080;
        root $web;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:9000 &
trap 'kill $! 2>/dev/null; rm -rf "$run"' EXIT
nginx -c "$run/nginx.conf"
