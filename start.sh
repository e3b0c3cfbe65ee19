#!/bin/bash
# Serves src/ on 127.0.0.1:$PORT (default 8080): nginx, then Mono's FastCGI server on $PORT + 10000.
cd "$(dirname "$0")" || exit 1
PORT=${PORT:-8080} SRC=$PWD/src RUN=$(mktemp -d)
[ -f src/App_Data/JotCMS.db ] || sqlite3 src/App_Data/JotCMS.db < src/App_Data/JotCMS.sql || exit 1
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$PORT;
        root $SRC;
        index Default.aspx;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_index Default.aspx;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$((PORT + 10000));
        }
    }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$RUN"' EXIT
trap exit INT TERM
fastcgi-mono-server4 /applications=/:"$SRC" /socket=tcp:127.0.0.1:$((PORT + 10000)) &
nginx -p "$RUN" -e "$RUN/error.log" -c "$RUN/nginx.conf" &
echo "JotCMS at http://127.0.0.1:$PORT/"
wait
