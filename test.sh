#!/usr/bin/env bash
# Builds the library, the stand-ins and the tests, then runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/VALRELIO.Runtime.WebControls.Tests.csproj -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
MONO_IOMAP=all mono "$runner" tests/bin/Debug/net48/VALRELIO.Runtime.WebControls.Tests.dll -parallel none "$@"
