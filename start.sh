#!/usr/bin/env bash
# Starts the web service stand-in (if it is not running yet) and then the window, with an
# optional .can project: ./start.sh [project.can]
set -eu
here=$(cd "$(dirname "$0")" && pwd)
export MONO_IOMAP=all
if ! curl -s -o /dev/null http://127.0.0.1:8731/; then
  mono "$here/stubs/SoapServer/bin/Debug/net48/SoapServer.exe" 8731 "$here/stubs/SoapServer/bin/Debug/net48/SoapServer.db" > /tmp/ixlazo-soap.log 2>&1 &
  sleep 2
fi
exec mono "$here/src/bin/Debug/net48/IxlaZo.exe" "$@"
