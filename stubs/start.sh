#!/bin/bash
# Starts VM2 GUI from its own folder with the stand-ins it needs: the VM2 simulator on /dev/ttyUSB5
# (GUI-mode; its options, such as --stream for Stream-only mode, are handed on; --none for no
# device) with a scratch memory file and uSD folder, the update server on 127.0.0.1:8000 (stubs/update with the built VM2_GUI.exe), the
# pty shim and the WMI captions. Uses the DISPLAY it is given.
set -e
cd "$(dirname "$0")/.."
root=$PWD
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/libptyshim.so stubs/ptyshim.c -ldl
dotnet build -nologo -v q src/VM2_GUI.csproj
cp src/bin/Debug/net48/VM2_GUI.exe stubs/update/
scratch=${TMPDIR:-/tmp}/vm2-sim
mkdir -p "$scratch"
trap 'kill $(jobs -p) 2>/dev/null' EXIT
if [ "$1" != "--none" ]; then
    python3 stubs/vm2sim.py --port /dev/ttyUSB5 --memory "$scratch/memory.bin" --sd "$scratch/sd" --firmware "$scratch/firmware.vm2fw" "$@" &
    while [ ! -e /dev/ttyUSB5 ]; do sleep 0.1; done
    export VM2_PNP_CAPTIONS="USB-SERIAL CH340 (/dev/ttyUSB5)"
fi
(cd stubs/update && exec python3 -m http.server --bind 127.0.0.1 8000) &
cd src/bin/Debug/net48
LD_PRELOAD="$root/stubs/bin/libptyshim.so" mono VM2_GUI.exe
# A restart (refresh picture, Factory Reset, Software Update) starts the program anew: wait for it.
while pgrep -f "$PWD/VM2_GUI.exe" >/dev/null; do sleep 1; done
