#!/bin/sh
# Stand-in for the digital multimeter, a device that is not here. It reads request lines on its
# standard input and answers each MRE line with one 47-byte frame on its standard output, made from
# the next line of the readings file named as its argument, from the top again after the last.
# A readings line holds six numbers in frame order: voltage [V], current [A], capacitance [pF],
# high resistance [kOhm], low resistance [Ohm], frequency [Hz]. socat joins it to a pseudo-terminal
# that the program opens as COM1 in the current directory:
#   socat pty,raw,echo=0,link=COM1 EXEC:"sh stubs/meter.sh stubs/readings.txt"
readings="$1"
n=0
while read -r request; do
    case "$request" in
        MRE*)
            n=$((n + 1))
            line=$(sed -n "${n}p" "$readings")
            if [ -z "$line" ]; then
                n=1
                line=$(sed -n 1p "$readings")
            fi
            set -- $line
            printf 'D%6s  %6s %7s %6s %5s %8s\r\n' "$1" "$2" "$3" "$4" "$5" "$6"
            ;;
    esac
done
