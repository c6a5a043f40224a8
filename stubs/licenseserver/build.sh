#!/usr/bin/env bash
# Builds the licence-server stand-in LicenseServerStub.exe into $OUT (default: the repo's bin/) and writes
# $OUT/user_input.settings, which points the licence dialog at it: floating licence server 127.0.0.1 on
# port $LICENSE_SERVER_PORT (default 50989). Start it with: mono bin/LicenseServerStub.exe 50989
set -euo pipefail
OUT="${OUT:-$(cd "$(dirname "$0")/../.." && pwd)/bin}"
PORT="${LICENSE_SERVER_PORT:-50989}"
dotnet build "$(dirname "$0")/LicenseServerStub.csproj" -nologo -v q -p:OutputPath="$OUT/"
printf '{"use_fs":true,"fs_ip_address":"127.0.0.1","fs_port":"%s"}\n' "$PORT" > "$OUT/user_input.settings"
