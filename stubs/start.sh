#!/usr/bin/env bash
# Starts the campaign proxy stand-in on 127.0.0.1 (port $PORT, default 5080) and the Android device stand-in
# running the app, pointed at that proxy through ELRALIX_PROXY_URL; the proxy stops with the device.
set -e
cd "$(dirname "$0")/.."
port=${PORT:-5080}
dotnet build --nologo -v q ElraLix.slnx > /dev/null
dotnet stubs/CampaignProxy/bin/Debug/net10.0/CampaignProxy.dll --port "$port" > /dev/null &
trap 'kill $!' EXIT
until (echo > "/dev/tcp/127.0.0.1/$port") 2> /dev/null; do sleep 0.2; done
ELRALIX_PROXY_URL="http://127.0.0.1:$port/" dotnet stubs/Device/bin/Debug/net10.0/Device.dll
