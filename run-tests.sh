#!/usr/bin/env bash
# Builds everything, starts the web service stand-in on a fresh database, runs the tests under
# Xvfb (arguments go to the xunit runner, e.g. -class NAME) and stops the stand-in again.
set -eu
cd "$(dirname "$0")"
dotnet build IxlaZo.slnx -nologo -v q
export MONO_IOMAP=all
db=$(mktemp -d)/soap.db
mono stubs/SoapServer/bin/Debug/net48/SoapServer.exe 8731 "$db" > /tmp/ixlazo-soap.log 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 50); do curl -s -o /dev/null http://127.0.0.1:8731/ && break; sleep 0.2; done
cd tests/IxlaZo.Tests/bin/Debug/net48
rm -f results.xml
# a large nursery keeps collections (and libgdiplus's font finalizing) out of most tests
export MONO_GC_PARAMS=nursery-size=256m
set +e
xvfb-run -a mono xunit.console.exe IxlaZo.Tests.dll -noshadow -parallel none -xml results.xml "$@"
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("results.xml").getroot().find("assembly")
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
