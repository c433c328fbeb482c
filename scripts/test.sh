#!/usr/bin/env bash
# Builds every project of the repository and runs the xunit tests under an Xvfb display.
# Prints "N passed, N failed" and exits non-zero when the build or a test fails.
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build Elrevia.sln -nologo -v q -clp:ErrorsOnly || { echo "build failed"; exit 1; }
# The tests run on a database of their own, made anew from database/BIBL.sql for each run.
export BIBL_PATH="${BIBL_TEST_PATH:-/var/lib/firebird/3.0/data/bibl-test.fdb}"
[ -f scripts/database.sh ] && { BIBL_FRESH=1 bash scripts/database.sh || { echo "database setup failed"; exit 1; }; }
# The web module's tests run on a PostgreSQL database of their own, made anew for each run (ITG_TEST_DB).
export ITG_DB="${ITG_TEST_DB:-integrador_test}"
ITG_DB_FRESH=1 bash scripts/webdb.sh || { echo "web database setup failed"; exit 1; }
if [ -z "${DISPLAY:-}" ]; then
  n=97
  while [ -e "/tmp/.X$n-lock" ]; do n=$((n + 1)); done
  Xvfb ":$n" -screen 0 1280x1024x24 >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb 2>/dev/null' EXIT
  export DISPLAY=":$n"
  sleep 1
fi
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xml=$(mktemp --suffix=.xml)
mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none -xml "$xml" "$@"
code=$?
python3 - "$xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    root = ET.parse(sys.argv[1]).getroot()
    total = sum(int(a.get('total', 0)) for a in root.iter('assembly'))
    failed = sum(int(a.get('failed', 0)) + int(a.get('errors', 0)) for a in root.iter('assembly'))
    skipped = sum(int(a.get('skipped', 0)) for a in root.iter('assembly'))
except Exception:
    total, failed, skipped = 0, 1, 0
print(f"{total - failed - skipped} passed, {failed} failed" + (f", {skipped} skipped" if skipped else ""))
PY
exit $code
