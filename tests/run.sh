#!/bin/sh
# Builds the program, its stand-ins and its tests, then runs the tests under Xvfb on a machine made
# for the run: its own registry, home, temporary and common documents folders, removed afterwards.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
dotnet build "$root/QBConversionTool.sln" -nologo -v q
dotnet build "$root/tests/QBConversionTool.Tests/QBConversionTool.Tests.csproj" -nologo -v q
machine=$(mktemp -d)
trap 'rm -rf "$machine"' EXIT
mkdir -p "$machine/home" "$machine/tmp" "$machine/documents"
MONO_IOMAP=all FONTCONFIG_FILE="$root/stubs/fonts.conf" MONO_REGISTRY_PATH="$machine/registry" HOME="$machine/home" TMPDIR="$machine/tmp" \
COMMON_DOCUMENTS="$machine/documents" xvfb-run -a mono "$runner" "$root/bin/QBConversionTool.Tests.dll" -noshadow "$@"
