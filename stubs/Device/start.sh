#!/usr/bin/env bash
# Starts the backend stand-in (stubs/Backend) on a free port of 127.0.0.1, waits until it answers, points the app
# at it and then runs the device stand-in (stubs/Device): the app starts from its launcher and the device reads
# actions from standard input (one a line, see stubs/Device/Program.cs), printing the screen after each. The
# backend stops when the device ends (end of input).
#   stubs/Device/start.sh                  type actions, end with Ctrl-D
#   stubs/Device/start.sh < actions.txt    a script of actions
# TORRARIA_APP_DATA: the app's data folder (kept between runs if you give the same one); a fresh one if unset.
# The backend's console (account verification codes, requests) goes to backend.log in that folder, its data to backend.json,
# and the port it listens on to backend.port: given that folder again, the backend takes that port while it is free (a new
# free one otherwise), so what the app cached with the backend's address (reports, search history, My car) still loads its pictures.
set -euo pipefail
root="$(cd "$(dirname "${BASH_SOURCE[0]}")/../.." && pwd)"

# TORRARIA_ARTIFACTS: build into that artifacts folder instead of each project's bin/ and obj/.
if [ -n "${TORRARIA_ARTIFACTS:-}" ]; then
  build=(--artifacts-path "$TORRARIA_ARTIFACTS")
  backend_dll="$TORRARIA_ARTIFACTS/bin/Backend/debug/Torraria.Backend.dll"
  device_dll="$TORRARIA_ARTIFACTS/bin/Device/debug/Torraria.Device.dll"
else
  build=()
  backend_dll="$root/stubs/Backend/bin/Debug/net10.0/Torraria.Backend.dll"
  device_dll="$root/stubs/Device/bin/Debug/net10.0/Torraria.Device.dll"
fi
dotnet build "$root/stubs/Backend/Backend.csproj" -nologo -v q ${build[@]+"${build[@]}"} >&2
dotnet build "$root/stubs/Device/Device.csproj" -nologo -v q ${build[@]+"${build[@]}"} >&2

export TORRARIA_APP_DATA="${TORRARIA_APP_DATA:-$(mktemp -d)}"
mkdir -p "$TORRARIA_APP_DATA"

port=""
kept="$(cat "$TORRARIA_APP_DATA/backend.port" 2>/dev/null || true)"
for candidate in $kept $(for _ in $(seq 1 50); do echo $((20000 + RANDOM % 20000)); done); do
  if ! (exec 3<>"/dev/tcp/127.0.0.1/$candidate") 2>/dev/null; then port=$candidate; break; fi
done
[ -n "$port" ] || { echo "no free port found" >&2; exit 1; }
echo "$port" >"$TORRARIA_APP_DATA/backend.port"
log="$TORRARIA_APP_DATA/backend.log"
dotnet "$backend_dll" "$port" "$TORRARIA_APP_DATA" >"$log" 2>&1 &
backend=$!
trap 'kill "$backend" 2>/dev/null || true; wait "$backend" 2>/dev/null || true' EXIT

for _ in $(seq 1 100); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then break; fi
  kill -0 "$backend" 2>/dev/null || { echo "the backend did not start:" >&2; cat "$log" >&2; exit 1; }
  sleep 0.2
done
echo "backend on http://127.0.0.1:$port (log: $log); app data: $TORRARIA_APP_DATA" >&2

export TORRARIA_API_BASE_URL="http://127.0.0.1:$port/api/"
export TORRARIA_FUNCTIONS_BASE_URL="http://127.0.0.1:$port/api/"
export TORRARIA_STICKER_ORDER_BASE_URL="http://127.0.0.1:$port/api/"
export TORRARIA_PDF_BASE_URL="http://127.0.0.1:$port"
export CLOUDINARY_UPLOAD_URL="http://127.0.0.1:$port/v1_1/YOUR_CLOUD_NAME/image/upload"
export TORRARIA_GEOCODER_URL="http://127.0.0.1:$port/geocode"
export TORRARIA_FCM_URL="http://127.0.0.1:$port/fcm/messages"
export FIREBASE_REMOTE_CONFIG_URL="http://127.0.0.1:$port"

dotnet "$device_dll"
