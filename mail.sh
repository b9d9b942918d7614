#!/usr/bin/env bash
# Runs the templated-mail example (004): builds it and runs it under Mono beside a local SMTP
# server (examples/with-smtp.sh), which shows the mail it got.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build examples/Mail/Evvizo.Framework.CommonUtilities.Example.csproj -nologo -v q
bash examples/with-smtp.sh mono examples/Mail/bin/Debug/Evvizo.Framework.CommonUtilities.Example.exe
