#!/usr/bin/env bash
# Builds the image loader's native DLL stand-in (TGA and DDS decoding) into $OUT (default: the
# repo's bin/) and maps TalneMexNative.dll to it in Fenvarex.ImageLoader.dll.config.
set -euo pipefail
OUT="${OUT:-$(cd "$(dirname "$0")/../.." && pwd)/bin}"
LIB=libimageloaderstandin.so
mkdir -p "$OUT"
gcc -shared -fPIC -O2 -Wall -Wextra -o "$OUT/$LIB" "$(dirname "$0")/imageloader.c"
. "$(dirname "$0")/../win32/dllmap.sh"
add_dllmap "$OUT/Fenvarex.ImageLoader.dll.config" "$LIB" TalneMexNative.dll
