#!/usr/bin/env bash
# Builds the solution and runs every test project under Mono with xunit's console runner.
# Prints a last line "N passed, N failed" and exits non-zero when a test fails.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build RENMETIX.slnx -c Release -nologo -v q
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
mapfile -t dlls < <(ls tests/*/bin/Release/net48/*.Tests.dll)
export MONO_IOMAP=all
out=$(mktemp)
status=0
xvfb-run -a mono "$runner" "${dlls[@]}" -noshadow -parallel none 2>&1 | tee "$out" || status=$?
sum() { grep -oE "$1: +[0-9]+" "$out" | awk '{s+=$2} END {print s+0}' || true; }
total=$(sum Total); failed=$(sum Failed); errors=$(sum Errors); skipped=$(sum Skipped)
rm -f "$out"
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ] && [ "$total" -gt 0 ]
