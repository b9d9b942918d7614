#!/usr/bin/env bash
# Starts CodeGenerator2: builds it, starts MariaDB and loads the codegenerator database, then runs
# the program under Mono (under xvfb-run when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Evvizo.Framework.CodeGenerator2.UI/Evvizo.Framework.CodeGenerator2.UI.csproj -nologo -v q
bash db/setup.sh codegenerator
export MONO_IOMAP=all
exe=Evvizo.Framework.CodeGenerator2.UI/bin/Debug/Evvizo.Framework.CodeGenerator2.UI.exe
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe"; else exec xvfb-run -a mono "$exe"; fi
