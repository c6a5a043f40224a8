#!/usr/bin/env bash
# Installs the ImageMagick stand-in as convert.exe and ImageMagick.exe in $OUT (default: the repo's bin/).
set -euo pipefail
OUT="${OUT:-$(cd "$(dirname "$0")/../.." && pwd)/bin}"
for name in convert.exe ImageMagick.exe; do
  install -m 755 "$(dirname "$0")/convert.sh" "$OUT/$name"
done
