#!/bin/sh
# Stands in for the sensors: starts the simulated sensor bus (socat pty pair + stubs/SensorBus) in the background.
#   stubs/start-bus.sh [sensors file] [-noecho]   start (default stubs/sensors.txt); the program opens $BUS_PORT;
#                                                 on a line already up, only the simulator restarts (sensors plugged in or out)
#   stubs/start-bus.sh stop                       stop what start started
# BUS_PORT (default /dev/ttyUSB0) is the program's end; the simulator's end, pids and logs go in $BUS_DIR.
STUBS=$(cd "$(dirname "$0")" && pwd)
ROOT=$(dirname "$STUBS")
BUS_PORT=${BUS_PORT:-/dev/ttyUSB0}
BUS_DIR=${BUS_DIR:-/tmp/ralvavik-bus}

stop() {
    for name in "$@"; do
        if [ -f "$BUS_DIR/$name.pid" ]; then
            pid=$(cat "$BUS_DIR/$name.pid")
            kill "$pid" 2>/dev/null
            while kill -0 "$pid" 2>/dev/null; do sleep 0.1; done
            rm -f "$BUS_DIR/$name.pid"
        fi
    done
}

if [ "$1" = "stop" ]; then
    stop sensorbus socat
    exit 0
fi
SENSORS=${1:-$STUBS/sensors.txt}
[ $# -gt 0 ] && shift
mkdir -p "$BUS_DIR"

if [ ! -f "$STUBS/ptyserial/libptyserial.so" ]; then
    gcc -shared -fPIC -o "$STUBS/ptyserial/libptyserial.so" "$STUBS/ptyserial/ptyserial.c" -ldl || exit 1
fi
if [ ! -f "$ROOT/bin/SensorBus.exe" ]; then
    dotnet build "$STUBS/SensorBus/SensorBus.csproj" >"$BUS_DIR/build.log" 2>&1 || { cat "$BUS_DIR/build.log"; exit 1; }
fi

if [ -f "$BUS_DIR/socat.pid" ] && kill -0 "$(cat "$BUS_DIR/socat.pid")" 2>/dev/null && [ -e "$BUS_PORT" ]; then
    stop sensorbus
else
    stop sensorbus socat
    rm -f "$BUS_DIR/bus"
    socat pty,raw,echo=0,link="$BUS_PORT" pty,raw,echo=0,link="$BUS_DIR/bus" >"$BUS_DIR/socat.log" 2>&1 &
    echo $! >"$BUS_DIR/socat.pid"
    for i in 1 2 3 4 5 6 7 8 9 10; do
        [ -e "$BUS_DIR/bus" ] && [ -e "$BUS_PORT" ] && break
        sleep 0.2
    done
fi
mono "$ROOT/bin/SensorBus.exe" "$BUS_DIR/bus" "$SENSORS" "$@" >"$BUS_DIR/sensorbus.log" 2>&1 &
echo $! >"$BUS_DIR/sensorbus.pid"
sleep 1
if ! kill -0 "$(cat "$BUS_DIR/sensorbus.pid")" 2>/dev/null; then
    cat "$BUS_DIR/sensorbus.log"
    stop sensorbus socat
    exit 1
fi
echo "sensor bus on $BUS_PORT (log $BUS_DIR/sensorbus.log); run the program with LD_PRELOAD=$STUBS/ptyserial/libptyserial.so"
