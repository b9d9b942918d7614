#!/usr/bin/env bash
# Serves the RollOverButton example page (examples/Web) on http://127.0.0.1:8080/ until stopped:
# Debian's mono-fastcgi-server4, the ASP.NET 4 host of the XSP family, behind nginx (Debian's
# xsp4 does not start on Debian 12's Mono, whose Mono.Security lacks the TLS types it loads).
set -euo pipefail
cd "$(dirname "$0")"
missing=()
command -v fastcgi-mono-server4 >/dev/null || missing+=(mono-fastcgi-server4)
command -v nginx >/dev/null || missing+=(nginx-light)
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi
dotnet build examples/Web/Evvizo.Framework.CustomControls.Example.csproj -nologo -v q
root=$(pwd)/examples/Web
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run;
  fastcgi_temp_path $run;
  server {
    listen 127.0.0.1:${PORT:-8080};
    root $root;
    index Default.aspx;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_index Default.aspx;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:${FASTCGI_PORT:-9000};
    }
  }
}
CONF
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:${FASTCGI_PORT:-9000} &
fastcgi=$!
trap 'nginx -c "$run/nginx.conf" -s stop 2>/dev/null; kill $fastcgi 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 143' TERM
nginx -c "$run/nginx.conf"
echo "Serving http://127.0.0.1:${PORT:-8080}/ (Ctrl+C stops it)"
wait $fastcgi
