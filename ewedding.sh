#!/usr/bin/env bash
# Runs the eWedding example: builds it, starts MariaDB and loads the ewedding database, and runs
# it under Mono beside a local SMTP server (examples/with-smtp.sh), which shows the mail it got.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build examples/EWedding/DALRITRO.eWedding.Example.csproj -nologo -v q
bash db/setup.sh ewedding
bash examples/with-smtp.sh mono examples/EWedding/bin/Debug/DALRITRO.eWedding.Example.exe
