#!/usr/bin/env bash
# Builds the asset browser's native DLL stand-in into $OUT (default: the repo's bin/) and maps
# the DLL name that AssetBrowserDLL.cs imports to it in MLBMCore.dll.config.
set -euo pipefail
OUT="${OUT:-$(cd "$(dirname "$0")/../.." && pwd)/bin}"
LIB=libassetbrowserstandin.so
mkdir -p "$OUT"
gcc -shared -fPIC -O2 -Wall -o "$OUT/$LIB" "$(dirname "$0")/assetbrowser.c"
. "$(dirname "$0")/../win32/dllmap.sh"
add_dllmap "$OUT/MLBMCore.dll.config" "$LIB" MELTANIAAssetBrowserNative.dll
