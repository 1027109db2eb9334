#!/bin/sh
# Starts the wizard as a user starts it on an installed machine: stubs/Install sets up the machine
# from stubs/machine.txt, then the program runs with the stand-ins of stubs/ (explorer.exe and the
# browser on the PATH, the rest in the program folder bin/), under Xvfb where there is no display.
# With an update line in the machine file the update site runs while the wizard does, as its proxy.
root=$(cd "$(dirname "$0")/.." && pwd)
export MONO_IOMAP=all FONTCONFIG_FILE="$root/stubs/fonts.conf"
export PATH="$root/stubs/explorer:$root/stubs/browser:$PATH" MONO_HELP_VIEWER="$root/stubs/browser/xdg-open"
mono "$root/bin/Install.exe" "$root/stubs/machine.txt" || exit 1
version=$(sed -n 's/^update[[:space:]]\{1,\}\([^[:space:]]*\).*/\1/p' "$root/stubs/machine.txt" | tail -n 1)
if [ -n "$version" ]; then
    port=$(mktemp)
    mono "$root/bin/UpdateSite.exe" "$version" > "$port" &
    trap "kill $!; rm -f '$port'" EXIT
    until [ -s "$port" ]; do sleep 0.2; done
    export http_proxy="http://127.0.0.1:$(head -n 1 "$port")"
fi
if [ -n "$DISPLAY" ]; then
    mono "$root/bin/QBConversionTool.exe"
else
    xvfb-run -a mono "$root/bin/QBConversionTool.exe"
fi
