#!/bin/bash
# Builds every project and runs all the tests under Mono; ends with "P passed, F failed".
set -o pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
# Documents, sheets and help reach the stand-ins, as with start.sh.
export PATH="$PWD/stubs:$PATH"
export MONO_HELP_VIEWER="$PWD/stubs/help-viewer"
dotnet build tests/Peltatec.Tests/Peltatec.Tests.csproj -c Debug -nologo -v q || exit 1
bin=tests/Peltatec.Tests/bin/Debug/net48
# The runner is copied beside the tests so that Application.StartupPath is the folder holding data_en.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.* "$bin/"
out=$(mktemp)
xvfb-run -a mono "$bin/xunit.console.exe" "$bin/Peltatec.Tests.dll" -parallel none "$@" 2>&1 | tee "$out"
line=$(grep -E "Total: [0-9]+" "$out" | tail -1)
rm -f "$out"
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$line" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"
[ "$((errors + failed))" -eq 0 ]
