#!/bin/bash
# Builds the program and its tests, runs them under Xvfb and ends with "N passed, N failed".
set -o pipefail
cd "$(dirname "$0")/.." || exit 1
dotnet build ValveTool.slnx -nologo -v q || exit 1
out=tests/ValveTool.Tests/bin/Debug/net48
log=$(mktemp)
(cd "$out" && MONO_IOMAP=all xvfb-run -a -s "-screen 0 1024x768x24" mono xunit.console.exe ValveTool.Tests.dll -noappdomain -parallel none "$@") 2>&1 | tee "$log"
summary=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -1)
rm -f "$log"
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then
	echo "0 passed, 1 failed"
	exit 1
fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
