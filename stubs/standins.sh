# Starts the stand-ins that the program needs here (see README.md); sourced by start.sh and
# run-tests.sh after the build.
stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
trap 'kill $(jobs -p) 2>/dev/null' EXIT

# A screen: Xvfb on :99 where there is no display.
if [ -z "${DISPLAY:-}" ]; then
    [ -e /tmp/.X11-unix/X99 ] || { Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 & }
    export DISPLAY=:99
    for _ in $(seq 50); do [ -e /tmp/.X11-unix/X99 ] && break; sleep 0.1; done
fi

# Printers: CUPS, with one queue where there is none.
pgrep -x cupsd >/dev/null || cupsd
for _ in 1 2 3 4 5; do lpstat -r | grep -qx "scheduler is running" && break; sleep 1; done
[ -n "$(lpstat -e 2>/dev/null)" ] || lpadmin -p Receipt -E -v file:///dev/null

# The registry keys that Windows and Internet Explorer provide.
registry="$HOME/.mono/registry/CurrentUser/software/microsoft"
mkdir -p "$registry/windows/currentversion/run" "$registry/internet explorer/pagesetup"

# Windows' calculator and on-screen keyboard; backslash paths.
export PATH="$stubs/windows:$PATH"
export MONO_IOMAP=all

# The scale and the POS terminal, each at the far end of a serial line.
gcc -shared -fPIC -O2 -o "$stubs/Devices/bin/libmodemlines.so" "$stubs/modemlines.c" -ldl
export LD_PRELOAD="$stubs/Devices/bin/libmodemlines.so"
export SCALE_PAN=${SCALE_PAN:-/tmp/scale-pan}
export POS_CARD_BALANCE=${POS_CARD_BALANCE:-1000000}
[ -s "$SCALE_PAN" ] || echo 1250 > "$SCALE_PAN"
devices="mono $stubs/Devices/bin/Debug/net48/Devices.exe"
rm -f /dev/ttyUSB-scale /dev/ttyUSB-pos
socat pty,link=/dev/ttyUSB-scale,raw,echo=0 EXEC:"$devices scale $SCALE_PAN" &
socat pty,link=/dev/ttyUSB-pos,raw,echo=0 EXEC:"$devices pos $POS_CARD_BALANCE" &
for _ in $(seq 50); do [ -e /dev/ttyUSB-scale ] && [ -e /dev/ttyUSB-pos ] && break; sleep 0.1; done
