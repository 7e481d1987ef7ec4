#!/usr/bin/env bash
# Builds the library, the stand-ins and the tests, then runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/VALRELIO.Runtime.WebControls.Tests.csproj -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
log=$(mktemp)
status=0
MONO_IOMAP=all mono "$runner" tests/bin/Debug/net48/VALRELIO.Runtime.WebControls.Tests.dll -parallel none "$@" | tee "$log" || status=$?
# The summary line that CI reads: "N passed, N failed".
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" | while read -r total errors failed skipped; do
    echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
done
rm -f "$log"
exit $status
