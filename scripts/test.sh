#!/usr/bin/env bash
# Installs what is missing, builds the library, its stand-ins and tests, and runs every test in
# the 32-bit Mono (under Xvfb, for the message box).
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build tests/Security.Tests -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
bash scripts/run32.sh "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/Security.Tests/bin/Debug/net48/Security.Tests.dll "$@"
