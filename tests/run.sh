#!/usr/bin/env bash
# Installs what is missing, builds the program, its stand-ins and tests, and runs the tests under
# Mono on an Xvfb display of its own, with a folder of its own for the tests' files; it stops and
# removes both when done.
set -eu
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || [ ! -e /usr/lib/mono/4.5/System.Windows.Forms.dll ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libmono-system-windows-forms4.0-cil xvfb
fi
gcc -shared -fPIC -o stubs/libShell32.so stubs/Shell32.c
gcc -shared -fPIC -o stubs/libopen.so stubs/open.c -ldl
dotnet build tests/PSP_Video_Copy.Tests
Xvfb :99 -screen 0 1280x800x24 -nolisten tcp &
xvfb=$!
work=$(mktemp -d)
trap 'kill $xvfb; rm -rf "$work"' EXIT
sleep 1
DISPLAY=:99 TMPDIR="$work" MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs" LD_PRELOAD="$PWD/stubs/libopen.so" timeout 1200 mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/PSP_Video_Copy.Tests/bin/Debug/net48/PSP_Video_Copy.Tests.dll -parallel none
