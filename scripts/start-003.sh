#!/usr/bin/env bash
# Builds, then starts the QR code generator (003) on the current display from its output folder,
# where it reads language\... . Arguments go to the program: [mode;cardCode;cardTypeIndex].
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/scripts/build.sh" || exit 1
cd "$root/003_CpuReaderTest/src/CpuReaderTest/bin/Debug/net48" && MONO_IOMAP=all mono QrCodeSys.exe "$@"
