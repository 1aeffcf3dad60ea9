#!/bin/bash
# Starts AlbeVex under Mono together with the heating controller stand-in (stubs/ControllerStandIn)
# on a linked pair of pseudo-terminals: the program's port is /dev/ttyS8 (pick it in the port
# dialog on first start), the stand-in sits on /dev/ttyS9; and the SQL Server stand-in
# (stubs/SqlServerStandIn) on 127.0.0.1:1433. Run as root (apt-get, links in /dev, Mono's registry).
set -u
cd "$(dirname "$0")"
need=""
for p in mono-devel xvfb xauth socat gcc libc6-dev; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $need || exit 1
fi
dotnet build AlbeVex.sln -nologo -v q -c Release || exit 1
dotnet build stubs/ControllerStandIn/ControllerStandIn.csproj -nologo -v q -c Release || exit 1
mkdir -p stubs/bin
[ stubs/bin/ptyfix.so -nt stubs/ptyfix.c ] || gcc -shared -fPIC -o stubs/bin/ptyfix.so stubs/ptyfix.c -ldl || exit 1
export LD_PRELOAD=$PWD/stubs/bin/ptyfix.so

# /dev/ttyS8 is made last, so the port dialog lists it first.
socat pty,raw,echo=0,link=/dev/ttyS9 pty,raw,echo=0,link=/dev/ttyS8 &
SOCAT=$!
for i in $(seq 50); do [ -e /dev/ttyS8 ] && [ -e /dev/ttyS9 ] && break; sleep 0.1; done
mono stubs/ControllerStandIn/bin/Release/net48/ControllerStandIn.exe /dev/ttyS9 > stubs/bin/ControllerStandIn.log 2>&1 &
STANDIN=$!
python3 stubs/SqlServerStandIn/sqlserver_standin.py > stubs/bin/SqlServerStandIn.log 2>&1 &
SQLSRV=$!
trap 'kill $STANDIN $SOCAT $SQLSRV 2>/dev/null' EXIT

if [ -n "${DISPLAY:-}" ]; then
  mono 001_AlbeVex/bin/Release/net48/AlbeVex.exe "$@"
else
  xvfb-run -a -s "-screen 0 1280x1024x24" mono 001_AlbeVex/bin/Release/net48/AlbeVex.exe "$@"
fi
