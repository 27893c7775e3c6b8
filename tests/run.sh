#!/usr/bin/env bash
# Builds the solution and runs the tests under Xvfb against the service stand-in, which it starts
# on the port that tests/App.config names and stops again.
set -euo pipefail
cd "$(dirname "$0")/.."
python3 stubs/service.py 8765 2>/dev/null &
trap 'kill $!' EXIT
dotnet build -nologo -v q Libraries.slnx
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll
