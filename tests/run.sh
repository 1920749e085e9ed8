#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono inside a virtual X display. Each test
# class runs in a process of its own, as the program runs one main window per process.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build RalvoVik.sln -c Release -nologo -v q
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
DLL=tests/RalvoVik.Tests/bin/Release/net48/RalvoVik.Tests.dll
if [ $# -gt 0 ]; then
    MONO_IOMAP=all xvfb-run -a mono "$RUNNER" "$DLL" -parallel none "$@"
    exit
fi
for file in tests/RalvoVik.Tests/*Tests.cs; do
    MONO_IOMAP=all xvfb-run -a mono "$RUNNER" "$DLL" -parallel none -class "RalvoVik.Tests.$(basename "$file" .cs)"
done
