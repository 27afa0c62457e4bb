#!/usr/bin/env bash
# Builds and starts the programs on this machine, standing in for the handheld (see README):
#   ./run.sh test       build everything and run the tests
#   ./run.sh launcher   start the launcher (AppCenter)
#   ./run.sh ping       start the Ping tool (006)
#   ./run.sh pingtest   start the second Ping tool (007)
set -euo pipefail
repo=$(cd "$(dirname "$0")" && pwd)
run="$repo/.run"
cfg=Debug

# --- the handheld's run environment (NOTES section 3) ---
export MONO_IOMAP=all
export PDA_DEVICE_DIR="${PDA_DEVICE_DIR:-$run/device}"
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$run/registry}"
export STANDIN_PORT="${STANDIN_PORT:-18080}"
# Mono maps backslash paths only where it opens a file, and a pty has no modem lines: the preloaded
# stubs/native/iomap (libiomap.so) maps the paths for the rest and lets SerialPort use a socat pty
make -s -C "$repo/stubs/native" OUT="$run/native" >/dev/null
preload="$run/native/libiomap.so${LD_PRELOAD:+:$LD_PRELOAD}"
pda_mono() { LD_PRELOAD="$preload" mono "$@"; }
mkdir -p "$run" "$PDA_DEVICE_DIR" "/Flash Disk/AppCenter" "/Flash Disk/App_EN" /Windows/StartUp /SysDisk/StartUp
# the Designers' Tahoma: Debian's fonts-wine has one in a folder fontconfig does not search by itself
printf '<?xml version="1.0"?>\n<fontconfig>\n  <include ignore_missing="yes">/etc/fonts/fonts.conf</include>\n  <dir>/usr/share/wine/fonts</dir>\n</fontconfig>\n' >"$run/fonts.conf"
export FONTCONFIG_FILE="$run/fonts.conf"
[ -e "/file:" ] || ln -s / "/file:"
# Mono 6 maps backslashes but not case: the code also names \Windows as \windows
[ -e /windows ] || ln -s /Windows /windows
# the device's state and registry start from the seeds in stubs/ unless a run already has them
[ -e "$MONO_REGISTRY_PATH/LocalMachine" ] || cp -r "$repo/stubs/registry/." "$MONO_REGISTRY_PATH/" 2>/dev/null || mkdir -p "$MONO_REGISTRY_PATH"
[ -d "$repo/stubs/device" ] && cp -rn "$repo/stubs/device/." "$PDA_DEVICE_DIR/"

build() { dotnet build "$repo/tests/tests.csproj" -c $cfg -nologo -v q "$@"; }

deploy_ping() {
  cp "$repo/Ping/bin/$cfg/net48/"{Ping.exe,Ping.exe.config,OpenNETCF.Net.dll,libcoredll.so} "/Flash Disk/App_EN/"
}

standin_server() {
  # a server left on the port by an earlier run would answer from a folder since wiped
  pkill -f "StandInServer.exe $STANDIN_PORT " && sleep 0.3
  mono "$repo/stubs/server/bin/$cfg/net48/StandInServer.exe" "$STANDIN_PORT" "$run/server" >"$run/server.log" 2>&1 &
  server_pid=$!
  trap 'kill $server_pid' EXIT
  for _ in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$STANDIN_PORT") 2>/dev/null && break; sleep 0.1; done
  export http_proxy="http://127.0.0.1:$STANDIN_PORT"
}

case "${1:-}" in
  test)
    build
    # the tests start from a new device: its folders, registry, state and servers' data
    rm -rf "$PDA_DEVICE_DIR" "$MONO_REGISTRY_PATH" "$run/server" "/Flash Disk" /Windows /SysDisk && exec "$0" test-run "${@:2}" ;;
  test-run)
    deploy_ping; standin_server
    runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
    cd / && xvfb-run -a env LD_PRELOAD="$preload" mono "$runner" "$repo/tests/bin/$cfg/net48/tests.dll" -noshadow -noappdomain -parallel none "${@:2}" ;;
  launcher)
    build; deploy_ping; standin_server
    cd / && pda_mono "$repo/launcher/bin/$cfg/net48/C5000W_Test_DotNet.exe" ;;
  ping)
    build; cd / && pda_mono "$repo/Ping/bin/$cfg/net48/Ping.exe" ;;
  pingtest)
    build; cd / && pda_mono "$repo/PingTest/bin/$cfg/net48/PingTest.exe" ;;
  *) sed -n '2,7p' "$0"; exit 2 ;;
esac
