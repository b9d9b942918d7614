#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono against MariaDB databases of their own
# (the form tests under Xvfb when there is no display).
# Installs what is missing first (Debian packages; NuGet restore comes with the build).
set -euo pipefail
cd "$(dirname "$0")"
missing=()
command -v mono >/dev/null || missing+=(mono-complete)
command -v xvfb-run >/dev/null || missing+=(xvfb xauth)
command -v mysqld >/dev/null || missing+=(mariadb-server)
/usr/bin/python3 -c "import aiosmtpd" 2>/dev/null || missing+=(python3-aiosmtpd)
command -v fastcgi-mono-server4 >/dev/null || missing+=(mono-fastcgi-server4)
command -v nginx >/dev/null || missing+=(nginx-light)
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi
dotnet build Evvizo.sln -nologo -v q
bash db/setup.sh summit_test fresh
bash db/setup.sh codegenerator_test fresh
bash db/setup.sh ewedding_test fresh
export MONO_IOMAP=all
# The runner is copied beside the tests by the build, so Application.StartupPath finds the templates.
run=(mono tests/bin/Debug/xunit.console.exe tests/bin/Debug/Evvizo.Tests.dll -noshadow)
# The form tests need a display: Xvfb's where there is none.
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
"${run[@]}" | tee /tmp/evvizo-tests.log
awk '/Total:/ { gsub(",", ""); t=$3; f=$7+$5; s=$9 } END { printf "tests: %d passed, %d failed, %d skipped\n", t-f-s, f, s; exit (f > 0 || t == 0) }' /tmp/evvizo-tests.log
