#!/usr/bin/env bash
# Serves the example site on 127.0.0.1:${PORT:-8080}: fastcgi-mono-server4 behind nginx.
# Stops both servers on Ctrl-C or TERM.
set -euo pipefail
site="$(cd "$(dirname "$0")" && pwd)"
port="${PORT:-8080}"
fcgi_port=$((port + 1))

if [ ! -f "$site/bin/VALRELIO.Runtime.WebControls.dll" ] || [ -n "$(find "$site/../src" "$site/../stubs" -newer "$site/bin/VALRELIO.Runtime.WebControls.dll" -name '*.cs' | head -1)" ]; then
    dotnet build "$site/../src/VALRELIO.Runtime.WebControls.csproj" -nologo -v q -o "$site/bin"
fi

tmp="$(mktemp -d)"
cat > "$tmp/nginx.conf" <<CONF
daemon off;
pid $tmp/nginx.pid;
error_log $tmp/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $tmp;
    fastcgi_temp_path $tmp;
    proxy_temp_path $tmp;
    uwsgi_temp_path $tmp;
    scgi_temp_path $tmp;
    server {
        listen 127.0.0.1:$port;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$fcgi_port;
        }
        root $site;
    }
}
CONF

export MONO_IOMAP=all
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fcgi_port /printlog=false &
fcgi=$!
nginx -c "$tmp/nginx.conf" &
web=$!
trap 'kill $fcgi $web 2>/dev/null; wait; rm -rf "$tmp"' INT TERM EXIT
echo "Serving $site on http://127.0.0.1:$port/Default.aspx"
wait
