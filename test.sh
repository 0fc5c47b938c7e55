#!/bin/bash
# Builds everything and runs the tests (NUnit, under Mono and Xvfb), one test class per Mono
# process. Each run starts the stand-in SQL Server itself, on a free loopback port with a fresh
# database from db/.
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
dotnet build "$ROOT/TRANSPORTMANAGEMENTSOFTWARE.slnx" -v q -nologo
RUNNER=$(ls ~/.nuget/packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe)
# Dates day first with a slash (dd/MM/yyyy), as the code's date texts and pickers assume.
export LANG=en_GB.UTF-8
cd "$ROOT/tests/bin/Debug/net48"
passed=0; failed=0
for f in "$ROOT"/tests/*Tests.cs; do
  class=$(basename "$f" .cs)
  # A run that Mono's native GUI libraries crash or hang leaves no summary: it is run once more.
  for try in 1 2; do
    set +e
    timeout 900 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" TRANSPORTMANAGEMENTSOFTWARE.Tests.dll --noresult --labels=After \
      --where "class == TRANSPORTMANAGEMENTSOFTWARE.Tests.$class" "$@" > "nunit-$class.log" 2>&1
    code=$?
    set -e
    grep -q "Test Count:" "nunit-$class.log" && break
    echo "$class: the run ended without a summary (exit $code)"; tail -5 "nunit-$class.log"
  done
  grep -E "^(Passed|Failed|Error) =>" "nunit-$class.log" || true
  counts=$(grep -m1 "Test Count:" "nunit-$class.log" || true)
  [ -z "$counts" ] && { tail -40 "nunit-$class.log"; failed=$((failed + 1)); }
  if [ -n "$counts" ]; then
    passed=$((passed + $(echo "$counts" | sed -E 's/.*Passed: ([0-9]+).*/\1/')))
    failed=$((failed + $(echo "$counts" | sed -E 's/.*Failed: ([0-9]+).*/\1/')))
  fi
done
# The failures come last, where the end of a long output still shows them.
for f in "$ROOT"/tests/*Tests.cs; do
  log="nunit-$(basename "$f" .cs).log"
  grep -qE "^(Failed|Error) =>" "$log" && sed -n '/Errors, Failures and Warnings/,/Run Settings/p' "$log" | head -80
done
echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
