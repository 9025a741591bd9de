#!/usr/bin/env bash
# Runs a .NET program in the 32-bit Mono that scripts/setup.sh unpacked, under Xvfb so that
# windows can open, with the stand-ins of stubs/ on the library path: bash scripts/run32.sh program.exe [args...]
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
M=$root/.mono32
export MONO_CONFIG=$M/config LD_LIBRARY_PATH=$root/stubs/build:$M/usr/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}
exec xvfb-run -a -s "-screen 0 1024x768x24" "$M/usr/bin/mono-sgen" "$@"
