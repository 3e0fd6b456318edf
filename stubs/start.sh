#!/usr/bin/env bash
# Starts the launcher here with its stand-ins: builds, starts the server stand-in on 127.0.0.1,
# lays out the Steam stand-in (folder and registry values) and the game folder with the launcher
# beside SubnauticaZero.exe, puts the netsh stand-in first on PATH and runs the launcher under the
# current display, or under xvfb-run where there is none, until the last launcher started from the
# run folder has ended. Everything lives in $RUN_DIR (.run).
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
run="${RUN_DIR:-$top/.run}"
port="${LAUNCHER_PORT:-5080}"
out=bin/Debug/net48

dotnet build "$top/Subnautica.slnx" -nologo -v q

rm -rf "$run"
mkdir -p "$run/home" "$run/registry" "$run/Steam" "$run/Game/SubnauticaZero_Data/Managed"

# Mono keeps the registry in files: HKLM under MONO_REGISTRY_PATH, HKCU under HOME.
write_value() { # folder name type value
  mkdir -p "$1"
  printf '<values>\n<value name="%s"\ntype="%s">%s</value>\n</values>\n' "$2" "$3" "$4" > "$1/values.xml"
}
echo "Stand-in for steam.exe" > "$run/Steam/steam.exe"
echo "Stand-in for steamclient.dll" > "$run/Steam/steamclient.dll"
write_value "$run/registry/LocalMachine/software/valve/steam" InstallPath string "$run/Steam"
write_value "$run/home/.mono/registry/CurrentUser/software/valve/steam/activeprocess" ActiveUser int 1

# As Steam has it, the launcher sits beside the game.
cp -r "$top/src/$out/." "$run/Game/"
cp "$top/stubs/Game/$out/SubnauticaZero.exe" "$run/Game/"

mono "$top/stubs/LauncherServer/$out/LauncherServer.exe" "$port" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for _ in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done

export HOME="$run/home" MONO_REGISTRY_PATH="$run/registry" PATH="$top/stubs/netsh:$PATH"
export LAUNCHER_API_URL="http://127.0.0.1:$port/"
cd "$run/Game"
# The launcher restarts itself (a language change), so wait until no launcher from here is left.
launch() {
  mono "$run/Game/Subnautica.Multiplayer.exe" || true # the launcher ends itself with Kill()
  while pgrep -f "$run/Game/Subnautica.Multiplayer.exe" >/dev/null; do sleep 1; done
}
if [ -n "${DISPLAY:-}" ]; then
  launch
else
  export run
  xvfb-run -a -s "-screen 0 1280x800x24" bash -c "$(declare -f launch); launch"
fi
