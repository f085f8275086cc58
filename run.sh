#!/usr/bin/env bash
# Builds RDPClient and the stand-ins in stubs/, starts the stand-in hosting service, puts the stand-in
# mstsc.exe on PATH and installs the shipped Montserrat font for the user, then
#   bash run.sh        starts the program (under Xvfb when there is no DISPLAY)
#   bash run.sh test   runs the tests under Xvfb, with HOME in a new temporary folder
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q tests/RDPClient.Tests.csproj
dotnet build -nologo -v q stubs/HostingService/HostingService.csproj
XUNIT_CONSOLE="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
if [ "$1" = test ]; then export HOME="$(mktemp -d)"; fi
mkdir -p "$HOME/.local/share/fonts"
cp RDPClient/Fonts/Montserrat-Regular.ttf "$HOME/.local/share/fonts/"
fc-cache -f > /dev/null
# The stand-in hosting service answers over HTTPS: made once for the user, a self-signed certificate for
# localhost is what Mono's HttpListener serves on port 8731 and what the user's Mono trust store trusts.
CERT_DIR="$HOME/.config/.mono/httplistener"
if [ ! -f "$CERT_DIR/8731.pvk" ]; then
    mkdir -p "$CERT_DIR"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost -addext subjectAltName=DNS:localhost \
        -keyout "$CERT_DIR/8731.key" -out "$CERT_DIR/8731.crt" 2> /dev/null
    openssl x509 -in "$CERT_DIR/8731.crt" -outform DER -out "$CERT_DIR/8731.cer"
    cert-sync --user "$CERT_DIR/8731.crt" > /dev/null
    openssl rsa -in "$CERT_DIR/8731.key" -outform PVK -pvk-none -out "$CERT_DIR/8731.pvk" 2> /dev/null
fi

export RDPCLIENT_WEB_SERVICE_END_POINT=https://localhost:8731/AppHostingService.svc
export PATH="$PWD/stubs:$PATH"
mono stubs/HostingService/bin/Debug/net48/HostingService.exe "$RDPCLIENT_WEB_SERVICE_END_POINT" &
trap "kill $!" EXIT
for i in $(seq 30); do (echo > /dev/tcp/127.0.0.1/8731) 2> /dev/null && break; sleep 1; done

XVFB=(xvfb-run -a -s "-screen 0 1280x1024x24")
if [ "$1" = test ]; then
    timeout 300 "${XVFB[@]}" mono "$XUNIT_CONSOLE" tests/bin/Debug/net48/RDPClient.Tests.dll -parallel none
elif [ -n "$DISPLAY" ]; then
    mono bin/Debug/net48/RDPClient.exe
else
    "${XVFB[@]}" mono bin/Debug/net48/RDPClient.exe
fi
