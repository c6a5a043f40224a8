#!/usr/bin/env bash
# Builds the native render-device/effect-runtime stand-in as $OUT/Plugins/JalnoDorNative.dll,
# beside the default plug-in that calls it (OUT defaults to the repo's bin/).
set -euo pipefail
OUT="${OUT:-$(cd "$(dirname "$0")/../.." && pwd)/bin}"
mkdir -p "$OUT/Plugins"
gcc -shared -fPIC -O2 -Wall -Wno-unused-parameter -o "$OUT/Plugins/JalnoDorNative.dll" "$(dirname "$0")/device.c" -lm
