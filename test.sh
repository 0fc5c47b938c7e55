#!/bin/bash
# Builds everything and runs the tests (NUnit, under Mono and Xvfb). The tests start the
# stand-in SQL Server themselves, on a free loopback port with a fresh database from db/.
set -e -o pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
dotnet build "$ROOT/TRANSPORTMANAGEMENTSOFTWARE.slnx" -v q -nologo
RUNNER=$(ls ~/.nuget/packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe)
# The firm works in Indian English (dates day first), as the code's date texts assume.
export LANG=en_IN.UTF-8
cd "$ROOT/tests/bin/Debug/net48"
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" TRANSPORTMANAGEMENTSOFTWARE.Tests.dll --noresult --labels=After "$@" | tee nunit.log
grep -m1 "Test Count:" nunit.log | sed -E 's/.*Passed: ([0-9]+), Failed: ([0-9]+).*/\1 passed, \2 failed/'
