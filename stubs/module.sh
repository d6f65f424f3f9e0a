#!/usr/bin/env bash
# Starts the motor module stand-in (MotorModule/) on a pseudo-terminal pair made by socat.
# PORT, the end the program opens, is the first argument, by default /dev/ttyUSB0, so that the
# program's port list shows it. Build first (dotnet build at the top of the checkout).
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-/dev/ttyUSB0}
end=$(mktemp -u /tmp/motor-module.XXXXXX)
trap 'kill $(jobs -p) 2>/dev/null' EXIT
trap 'exit 143' TERM INT
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$end" &
while [ ! -e "$end" ] || [ ! -e "$port" ]; do sleep 0.1; done
mono "$here/MotorModule/bin/Debug/net48/MotorModule.exe" "$end" &
wait
