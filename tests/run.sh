#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono; the last line reads "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build BELTELIO.sln -nologo -v q -clp:ErrorsOnly || exit 1
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :97 -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
    trap "kill $! 2>/dev/null" EXIT
    export DISPLAY=:97
fi
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp)
mono "$runner" tests/bin/BELTELIO.Tests.dll "$@" </dev/null 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$out" | tail -1)
read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
rm -f "$out"
echo "$(( ${total:-0} - ${failed:-0} - ${skipped:-0} )) passed, $(( ${failed:-0} + ${errors:-0} )) failed"
[ "$rc" -eq 0 ] && [ -n "$summary" ]
