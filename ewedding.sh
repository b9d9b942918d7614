#!/usr/bin/env bash
# Runs the eWedding example: builds it, starts MariaDB and loads the ewedding database, starts a
# local SMTP server (Debian's python3-aiosmtpd on 127.0.0.1:8025, which prints the mail it gets),
# runs the example under Mono and shows the mail the server received.
set -euo pipefail
cd "$(dirname "$0")"
if ! /usr/bin/python3 -c "import aiosmtpd" 2>/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq python3-aiosmtpd >/dev/null
fi
dotnet build examples/EWedding/DALRITRO.eWedding.Example.csproj -nologo -v q
bash db/setup.sh ewedding
log=$(mktemp)
/usr/bin/python3 -u -m aiosmtpd -n -l 127.0.0.1:8025 > "$log" 2>&1 &
smtp=$!
trap 'kill $smtp 2>/dev/null; rm -f "$log"' EXIT
sleep 1
MONO_IOMAP=all mono examples/EWedding/bin/Debug/DALRITRO.eWedding.Example.exe
sleep 1
echo "--- the local SMTP server received:"
cat "$log"
