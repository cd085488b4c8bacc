#!/usr/bin/env bash
# Installs what is missing (Debian packages here, NuGet packages through dotnet), then builds the
# solution and the stand-ins.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
missing=$(for p in mono-devel libgdiplus xvfb xauth socat gcc fonts-wqy-microhei; do
  dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi
cd "$root"
dotnet build CpuReaderTest.sln -nologo -v q
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/pty_ioctl.so stubs/pty_ioctl.c -ldl
