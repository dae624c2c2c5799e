#!/bin/bash
# Device stand-in start: makes a socat pty pair, links the program's end at the port name (as
# root, /dev/ttyUSB0 by default, so that Find Port lists it) and runs the device stand-in
# (stubs/DeviceStandIn, built first with `dotnet build stubs/DeviceStandIn`) on the other end.
# usage: bash stubs/start-device.sh [seed file] [port name]
here=$(cd "$(dirname "$0")" && pwd)
seed=${1:-$here/device-seed.txt}
port=${2:-/dev/ttyUSB0}
device=/tmp/dsm101-device-$(basename "$port")

socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$device" &
socat_pid=$!
trap 'kill $socat_pid $device_pid 2>/dev/null' EXIT
trap 'exit' TERM INT
for i in $(seq 50); do [ -e "$port" ] && [ -e "$device" ] && break; sleep 0.1; done

mono "$here/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe" "$device" "$seed" &
device_pid=$!
wait $device_pid
