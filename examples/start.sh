#!/usr/bin/env bash
# Starts the game-server stand-in on 127.0.0.1:8001 unless one already listens there (it keeps
# running, with its accounts, after the game ends), then the game itself.
set -e
cd "$(dirname "$0")/.."
dotnet build -v q -nologo stubs/GameServer/GameServer.csproj
dotnet build -v q -nologo examples/Start/Start.csproj
if ! (exec 3<>/dev/tcp/127.0.0.1/8001) 2>/dev/null; then
    nohup dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll 8001 > "${TMPDIR:-/tmp}/claw-game-server.log" 2>&1 &
    for i in $(seq 50); do
        (exec 3<>/dev/tcp/127.0.0.1/8001) 2>/dev/null && break
        sleep 0.2
    done
fi
dotnet examples/Start/bin/Debug/net10.0/Start.dll "$@"
