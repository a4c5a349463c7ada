#!/bin/bash
# Builds the solution and runs the tests (under a display, since the tests make forms).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build zalrerix.sln -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/zalrerix.Tests/bin/Debug/net48/zalrerix.Tests.dll -parallel none -noshadow "$@" | tee /tmp/zalrerix_tesztek.txt
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/echo "$((\1-\2-\3-\4)) passed, $((\2+\3)) failed, \4 skipped"/p' /tmp/zalrerix_tesztek.txt | bash
