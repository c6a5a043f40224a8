#!/usr/bin/env bash
# Builds every stand-in under stubs/: each folder with a build.sh builds itself into bin/.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p ../bin ../bin/Plugins
for s in */build.sh; do
  [ -e "$s" ] || continue
  bash "$s"
done
