#!/usr/bin/env bash
# Builds, starts the game server stand-in on 127.0.0.1, runs the game (example/) against it, and stops the
# server when the game ends. Arguments go on to the game (e.g. --seconds 30).
# PORT (default 8600) and UNITY_PERSISTENT_DATA_PATH (default: a fresh temporary folder) may be given.
set -euo pipefail
cd "$(dirname "$0")"
PORT=${PORT:-8600}
dotnet build -v q -nologo example/Example.csproj
dotnet build -v q -nologo stubs/GameServer/GameServer.csproj
host="http://127.0.0.1:$PORT"
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll --port "$PORT" &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
for _ in $(seq 100); do curl -s -o /dev/null "$host/" && break; sleep 0.2; done
export GAME_HOST=$host
export UNITY_URL_MAP="https://assets.example=$host;https://enapi.game-api.example=$host;https://enapi2.game-api.example=$host;http://api.example=$host;http://api2.example=$host;https://static.example=$host"
export UNITY_PERSISTENT_DATA_PATH=${UNITY_PERSISTENT_DATA_PATH:-$(mktemp -d)}
echo "persistent data: $UNITY_PERSISTENT_DATA_PATH"
dotnet example/bin/Debug/net10.0/Example.dll "$@"
