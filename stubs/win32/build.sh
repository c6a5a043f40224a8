#!/usr/bin/env bash
# Builds the user32/kernel32/gdi32 stand-in into $OUT (default: the repo's bin/) and maps those DLL
# names to it with <dllmap> entries in the .config beside each assembly that calls them.
set -euo pipefail
OUT="${OUT:-$(cd "$(dirname "$0")/../.." && pwd)/bin}"
LIB=libwin32standin.so
mkdir -p "$OUT"
gcc -shared -fPIC -O2 -Wall -o "$OUT/$LIB" "$(dirname "$0")/win32.c" -ldl
. "$(dirname "$0")/dllmap.sh"
for asm in Fenvarex.dll Fenvarex.Control.dll Fenvarex.BM.Texgen.dll Fenvarex.BM.exe; do
  add_dllmap "$OUT/$asm.config" "$LIB" user32 user32.dll kernel32 kernel32.dll gdi32 gdi32.dll
done
