#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono on a virtual X display.
set -e
cd "$(dirname "$0")/.."
dotnet build ZalleVio.sln -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/ZalleVio.Tests/bin/Debug/net48/ZalleVio.Tests.dll -parallel none "$@"
