#!/usr/bin/env bash
# Builds the script-engine stand-in MSScriptControl.dll into $OUT (default: the repo's bin/).
set -euo pipefail
OUT="${OUT:-$(cd "$(dirname "$0")/../.." && pwd)/bin}"
dotnet build "$(dirname "$0")/scriptcontrol.csproj" -nologo -v q -p:OutputPath="$OUT/"
