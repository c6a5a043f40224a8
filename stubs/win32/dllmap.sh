# add_dllmap CONFIG LIB DLL...: maps each DLL to LIB (a library in CONFIG's folder, named by its
# absolute path, because test runners load assemblies from shadow copies that lack the library) in
# the Mono assembly config CONFIG, replacing an earlier map of that name and keeping what else it holds.
add_dllmap() {
  local f="$1" t d; t="$(cd "$(dirname "$1")" && pwd)/$2"; shift 2
  [ -s "$f" ] && grep -q '</configuration>' "$f" || printf '<?xml version="1.0" encoding="utf-8"?>\n<configuration>\n</configuration>\n' > "$f"
  for d in "$@"; do
    sed -i "/<dllmap dll=\"$d\" /d; s#</configuration>#  <dllmap dll=\"$d\" target=\"$t\" os=\"!windows\"/>\n</configuration>#" "$f"
  done
}
