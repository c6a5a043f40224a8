#!/usr/bin/env bash
# Builds the three empty DirectX stand-ins (d3d9.dll, d3dx9_43.dll, d3dCompiler_43.dll) into $OUT
# (default: the repo's bin/), where the launcher's LoadLibrary check looks for them.
set -euo pipefail
OUT="${OUT:-$(cd "$(dirname "$0")/../.." && pwd)/bin}"
mkdir -p "$OUT"
for dll in d3d9.dll d3dx9_43.dll d3dCompiler_43.dll; do
  gcc -shared -fPIC -o "$OUT/$dll" "$(dirname "$0")/empty.c"
done
