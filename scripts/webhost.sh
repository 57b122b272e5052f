#!/usr/bin/env bash
# Usage: scripts/webhost.sh PROJECT.csproj PORT PAGE ACTION  (called by start-web.sh, start-wcf.sh)
# Builds PROJECT, whose output is the bin/ of its folder, the web app. If PAGE on 127.0.0.1:PORT answers
# GetServiceInformatiom (SOAP action ACTION) and nothing in the folder changed since this script started
# that host, does nothing. Else stops the host it started before, serves the folder with stubs/WebHost in
# the background, detached, and waits until it answers (fails after 60 s).
# ASP.NET's own restart on a changed file is off: Mono 6.8 crashes reloading a domain that ran WCF.
cd "$(dirname "$0")/.."
export MONO_IOMAP=all MONO_MANAGED_WATCHER=disabled
folder=$(dirname "$1") url=http://127.0.0.1:$2/$3 log=/tmp/webhost-$2.log pidfile=/tmp/webhost-$2.pid
answers() {
  curl -sf -m 10 -o /dev/null -H 'Content-Type: text/xml; charset=utf-8' -H "SOAPAction: \"$4\"" \
    --data-binary '<s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body><GetServiceInformatiom xmlns="http://tempuri.org/"/></s:Body></s:Envelope>' "$url"
}
dotnet build "$1" -v q -nologo >/dev/null || { echo "build of $1 failed" >&2; exit 1; }
pid=$(cat "$pidfile" 2>/dev/null)
if answers "$@"; then
  ps -o args= -p "${pid:-0}" | grep -q "WebHost.exe http://127.0.0.1:$2/" \
    && [ -n "$(find "$folder" -path "$folder/obj" -prune -o -newer "$pidfile" -print)" ] \
    || { echo "$url answers"; exit 0; }
  kill "$pid"
  while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
fi
setsid mono "$folder/bin/WebHost.exe" "http://127.0.0.1:$2/" "$folder" >"$log" 2>&1 < /dev/null &
echo $! > "$pidfile"
for i in $(seq 60); do
  answers "$@" && { echo "$url answers"; exit 0; }
  sleep 1
done
echo "$url does not answer, see $log" >&2
exit 1
