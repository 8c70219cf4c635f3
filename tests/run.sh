#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono on a virtual X display; the last line says
# "N passed, N failed". The result is read from each test's line, because Mono's libgdiplus may
# crash while the runner unloads the tests after they all finished.
set -o pipefail
cd "$(dirname "$0")/.."
dotnet build ZalleVio.sln -nologo -v q || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp)
# The tests' temporary folder has a space in its name, as a Windows profile's may.
temp="$(mktemp -d)/Temp Folder"
mkdir "$temp"
MONO_IOMAP=all timeout -k 10 900 xvfb-run -a env TMPDIR="$temp" mono "$runner" tests/ZalleVio.Tests/bin/Debug/net48/ZalleVio.Tests.dll -parallel none -verbose "$@" 2>&1 | tee "$out"
rm -rf "$(dirname "$temp")"
failed=$(grep -c ' \[FAIL\]$' "$out")
passed=$(( $(grep -c ' \[FINISHED\] Time:' "$out") - failed ))
grep -q 'Finished: *ZalleVio.Tests' "$out" || failed=$((failed + 1))
rm -f "$out"
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
