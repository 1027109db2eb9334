#!/bin/sh
# Starts the wizard as a user starts it on an installed machine: stubs/Install sets up the machine
# from stubs/machine.txt, then the program runs with the stand-ins of stubs/ (explorer.exe on the
# PATH, the rest in the program folder bin/), under Xvfb where there is no display.
root=$(cd "$(dirname "$0")/.." && pwd)
export MONO_IOMAP=all FONTCONFIG_FILE="$root/stubs/fonts.conf"
export PATH="$root/stubs/explorer:$PATH"
mono "$root/bin/Install.exe" "$root/stubs/machine.txt" || exit 1
if [ -n "$DISPLAY" ]; then
    exec mono "$root/bin/QBConversionTool.exe"
fi
exec xvfb-run -a mono "$root/bin/QBConversionTool.exe"
