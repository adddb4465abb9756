#!/usr/bin/env bash
# Stand-in for the Windows CE device: builds stubs/coredll.c as the device's coredll.dll and runs
# COMMAND on a 240x320 screen whose work area leaves 26 pixels at the bottom for the taskbar.
# Usage: stubs/device.sh COMMAND...
set -e
here=$(cd "$(dirname "$0")" && pwd)
lib=$(mktemp -d)
trap 'rm -rf "$lib"' EXIT
gcc -shared -fPIC -o "$lib/libcoredll.so" "$here/coredll.c"
export LD_LIBRARY_PATH="$lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
# -noreset keeps the root properties once xprop disconnects; without RANDR, Mono reads the work area.
xvfb-run -a -s "-screen 0 240x320x24 -noreset -extension RANDR" bash -c '
    xprop -root -f _NET_CURRENT_DESKTOP 32c -set _NET_CURRENT_DESKTOP 0
    xprop -root -f _NET_WORKAREA 32c -set _NET_WORKAREA 0,0,240,294
    exec "$@"' device "$@"
