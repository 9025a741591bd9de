#!/usr/bin/env bash
# Builds and runs the example add-in caller in the 32-bit Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build example -nologo -v q
bash scripts/run32.sh example/bin/Debug/net48/Example.exe
