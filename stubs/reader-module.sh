#!/usr/bin/env bash
# Stand-in launcher: puts the reader module stand-in (stubs/ReaderModule) behind a pseudo-terminal
# named COM3 in the folder given, until it is stopped. Mono's SerialPort needs the library that
# stubs/pty_ioctl.c builds in LD_PRELOAD to open it.
# Usage: reader-module.sh FOLDER [path of ReaderModule.exe]
here=$(cd "$(dirname "$0")" && pwd)
exe=${2:-$here/ReaderModule/bin/Debug/net48/ReaderModule.exe}
exec socat pty,link="$1/COM3",raw,echo=0 EXEC:"mono $exe"
