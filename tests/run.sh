#!/bin/bash
# Builds the program, its stand-ins and the tests, then runs the tests under Xvfb.
set -e
cd "$(dirname "$0")/.."
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/libptyshim.so stubs/ptyshim.c -ldl
dotnet build -nologo -v q
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)
cd tests/VM2_GUI.Tests/bin/Debug/net48
LD_PRELOAD="$PWD/../../../../../stubs/bin/libptyshim.so" timeout 1500 xvfb-run -a mono "$runner/xunit.console.exe" VM2_GUI.Tests.dll -parallel none -noshadow
