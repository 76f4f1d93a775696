#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Xvfb; each test starts the stand-in of
# stubs/ afresh on the port of http_proxy, through which Mono sends the program's requests.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/DCHunter.Tests/DCHunter.Tests.csproj -nologo -v q
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
port=18080
export http_proxy=http://127.0.0.1:$port MONO_IOMAP=all
log=$(mktemp)
# The program's worker threads show message boxes, and Mono's Windows Forms, drawing from them and
# the UI thread at once, now and then crashes the runtime itself (SIGSEGV, SIGABRT). A run that ends
# without the runner's summary is such a crash, not a test result, and is run again.
for attempt in 1 2 3; do
    rc=0
    # A dialog left open on a program thread would keep Mono running after the last test.
    timeout 300 xvfb-run -a -s "-screen 0 1024x768x24" mono "$runner" tests/DCHunter.Tests/bin/Debug/net48/DCHunter.Tests.dll -noappdomain "$@" > "$log" 2>&1 || rc=$?
    cat "$log"
    # A crashed Mono leaves the stand-in it started serving.
    pkill -f "stubs/forum_server.py $port" || true
    if grep -q "=== TEST EXECUTION SUMMARY ===" "$log"; then break; fi
    echo "run $attempt ended without a summary (exit $rc)"
done
rm -f "$log"
exit $rc
