#!/usr/bin/env bash
# Builds, then starts the card-reader module test window (001) on the current display, with the
# reader module stand-in on COM3 in the program's folder.
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/scripts/build.sh" || exit 1
out=$root/001_CpuReaderTest/src/CpuReaderTest/bin/Debug/net48
"$root/stubs/reader-module.sh" "$out" &
module=$!
trap 'kill $module' EXIT
cd "$out" && LD_PRELOAD=$root/stubs/bin/pty_ioctl.so mono CpuReaderTest.exe
