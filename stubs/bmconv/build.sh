#!/usr/bin/env bash
# Builds the bmconv.exe stand-in into $OUT (default: the repo's bin/).
set -euo pipefail
OUT="${OUT:-$(cd "$(dirname "$0")/../.." && pwd)/bin}"
dotnet build "$(dirname "$0")/bmconv.csproj" -nologo -v q -p:OutputPath="$OUT/"
