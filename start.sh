#!/usr/bin/env bash
# Builds Bildspel if needed and starts it under Mono, passing on its arguments (none, a picture,
# a folder, auto, search, bildspel:<id>). The stand-ins in stubs/ take the place of Windows.
set -e
here=$(cd "$(dirname "$0")" && pwd)
exe="$here/src/bin/Release/net48/Bildspel.exe"
[ -f "$exe" ] || dotnet build "$here/src/Bildspel.csproj" -c Release -nologo -v q >&2
make -s -C "$here/stubs" >&2
export MONO_IOMAP=all LANG=sv_SE.UTF-8 BILDSPEL_STUBLOG="${BILDSPEL_STUBLOG:-$here/stubs/stubs.log}"
export PATH="$here/stubs:$PATH" LD_LIBRARY_PATH="$here/stubs${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
if [ -n "$DISPLAY" ]; then
  exec mono "$exe" "$@"
else
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe" "$@"
fi
