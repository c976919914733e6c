#!/usr/bin/env bash
# ./run.sh test    builds the solution and runs the tests (more arguments go to dotnet test)
# ./run.sh start   builds and starts the app; each line of standard input is one touch
# Both first start the back end's stand-ins on 127.0.0.1, Azurite (blob storage) and
# InspectionServer (the sign-in and inspection services), point the app at them through
# PRIBEDOR_STORAGE and PRIBEDOR_SERVICES, and stop them on exit.
set -euo pipefail
cd "$(dirname "$0")"
case "${1:-}" in test|start) ;; *) echo "usage: $0 test|start" >&2; exit 2 ;; esac

work=$(mktemp -d)
pids=()
stop() { for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null || true; done; wait; rm -rf "$work"; }
trap stop EXIT
trap 'exit 130' INT TERM

answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
# The first port from $1 on that nothing answers on.
free_port() { local port=$1; while answers "$port"; do port=$((port + 1)); done; echo "$port"; }
# Waits until the last started process, named $1, answers on port $2.
wait_for() {
	for _ in $(seq 600); do
		answers "$2" && return
		kill -0 "${pids[-1]}" 2>/dev/null || break
		sleep 0.1
	done
	echo "$1 did not start:" >&2; cat "$work/$1.log" >&2; exit 1
}

dotnet build Pribedor.sln -nologo -v q >&2
[ -d stubs/azurite/node_modules ] || (cd stubs/azurite && npm ci >&2)

blob=$(free_port 10000)
stubs/azurite/node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort "$blob" --location "$work/azurite" \
	--silent --disableTelemetry </dev/null >"$work/Azurite.log" 2>&1 &
pids+=($!)
wait_for Azurite "$blob"
# Azurite's well-known development account.
export PRIBEDOR_STORAGE="DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey=Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==;BlobEndpoint=http://127.0.0.1:$blob/devstoreaccount1;"

services=$(free_port 5080)
export PRIBEDOR_SERVICES="http://127.0.0.1:$services"
dotnet stubs/InspectionServer/bin/Debug/net10.0/InspectionServer.dll --urls "$PRIBEDOR_SERVICES" --contentRoot "$PWD/stubs/InspectionServer" \
	</dev/null >"$work/InspectionServer.log" 2>&1 &
pids+=($!)
wait_for InspectionServer "$services"

if [ "$1" = test ]; then
	dotnet test tests/Pribedor.Tests/Pribedor.Tests.csproj --no-build "${@:2}"
else
	dotnet stubs/AndroidHost/bin/Debug/net10.0/AndroidHost.dll
fi
