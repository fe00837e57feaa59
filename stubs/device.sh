#!/usr/bin/env bash
# Stand-in for the board (light sensor and LED) on a serial port: socat makes a pseudo-terminal at
# /dev/ttyUSB0, or the path given, on which this script sends a light reading as one line about
# every 200 ms and reads the LED brightness lines sent back. Each reading is the ambient light
# plus a gain times the last brightness received, kept within 0 to 1023.
# Usage: bash stubs/device.sh [port]
if [ "$1" = board ]; then
    brightness=0
    while true; do
        reading=$((100 + 3 * brightness))
        echo $((reading < 0 ? 0 : reading > 1023 ? 1023 : reading))
        while read -r -t 0.2 line; do
            line=${line%$'\r'}
            [[ $line =~ ^-?[0-9]+$ ]] && brightness=$line
        done
    done
fi
exec socat pty,raw,echo=0,link="${1:-/dev/ttyUSB0}" EXEC:"bash $0 board",nofork
