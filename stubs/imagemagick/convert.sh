#!/bin/sh
# Stand-in for ImageMagick's convert.exe and ImageMagick.exe in the program's folder (built to both
# names): hands on to Debian's ImageMagick convert with the same arguments. The program writes its
# paths with backslashes, which become slashes here, as MONO_IOMAP does for the program itself.
for a in "$@"; do
  set -- "$@" "$(printf '%s' "$a" | tr '\\' '/')"
  shift
done
exec /usr/bin/convert "$@"
