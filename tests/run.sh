#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono inside a virtual X display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build RalvoVik.sln -c Release -nologo -v q
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
MONO_IOMAP=all xvfb-run -a mono "$RUNNER" tests/RalvoVik.Tests/bin/Release/net48/RalvoVik.Tests.dll -parallel none "$@"
