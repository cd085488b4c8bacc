#!/usr/bin/env bash
# Builds everything, then runs every test project with xunit's console runner under Mono, inside
# xvfb-run. The runner is copied beside the tests, so Application.StartupPath is their folder.
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/scripts/build.sh" || exit 1
runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net472
export MONO_IOMAP=all LD_PRELOAD=$root/stubs/bin/pty_ioctl.so
passed=0 failed=0
for project in "$root"/tests/*/; do
  name=$(basename "$project")
  out=$project/bin/Debug/net48
  cp "$runner"/* "$out"/
  rm -f "$out/results.xml"
  (cd "$out" && xvfb-run -a mono xunit.console.exe "$name.dll" -noshadow -noappdomain -xml results.xml)
  read -r p f < <(python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).find("assembly")
    print(a.get("passed"), int(a.get("failed")) + int(a.get("errors")))
except Exception:
    print(0, 1)
PY
)
  passed=$((passed + p)) failed=$((failed + f))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
