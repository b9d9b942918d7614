#!/usr/bin/env bash
# Starts Summit: builds it, starts MariaDB and loads the summit database, then runs the program
# under Mono (under xvfb-run when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Evvizo.Summit.ClientSide/Evvizo.Summit.ClientSide.csproj -nologo -v q
bash db/setup.sh summit
export MONO_IOMAP=all
exe=Evvizo.Summit.ClientSide/bin/Debug/Evvizo.Summit.ClientSide.exe
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe"; else exec xvfb-run -a mono "$exe"; fi
