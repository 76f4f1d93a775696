#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Xvfb; each test starts the stand-in of
# stubs/ afresh on the port of http_proxy, through which Mono sends the program's requests.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/DCHunter.Tests/DCHunter.Tests.csproj -nologo -v q
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
export http_proxy=http://127.0.0.1:18080 MONO_IOMAP=all
# A dialog left open on a program thread would keep Mono running after the last test.
timeout 1200 xvfb-run -a -s "-screen 0 1024x768x24" mono "$runner" tests/DCHunter.Tests/bin/Debug/net48/DCHunter.Tests.dll -noappdomain "$@"
