#!/usr/bin/env bash
# Runs the given command beside a local SMTP server (Debian's python3-aiosmtpd on 127.0.0.1:8025,
# installed when missing), then prints the mail the server received.
set -euo pipefail
if ! /usr/bin/python3 -c "import aiosmtpd" 2>/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq python3-aiosmtpd >/dev/null
fi
log=$(mktemp)
/usr/bin/python3 -u -m aiosmtpd -n -l 127.0.0.1:8025 > "$log" 2>&1 &
smtp=$!
trap 'kill $smtp 2>/dev/null; rm -f "$log"' EXIT
sleep 1
MONO_IOMAP=all "$@"
sleep 1
echo "--- the local SMTP server received:"
cat "$log"
