#!/bin/bash
# Builds and starts Peltatec under Mono (under Xvfb when there is no display).
cd "$(dirname "$0")"
dotnet build Peltatec/Peltatec.csproj -nologo -v q || exit 1
export MONO_IOMAP=all
export PATH="$PWD/stubs:$PATH"
export MONO_HELP_VIEWER="$PWD/stubs/help-viewer"
exe=Peltatec/bin/Debug/net48/Peltatec.exe
if [ -n "$DISPLAY" ]; then exec mono "$exe"; else exec xvfb-run -a mono "$exe"; fi
