#!/usr/bin/env bash
# Builds everything, starts the services the tests use, runs every test project under Mono
# and ends with one line "N passed, N failed" summed from the runners' own counts.
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Backend.slnx -v q -nologo || { echo "0 passed, 1 failed"; exit 1; }
bash scripts/start-mariadb.sh || { echo "0 passed, 1 failed"; exit 1; }
bash scripts/start-web.sh || { echo "0 passed, 1 failed"; exit 1; }
bash scripts/start-wcf.sh || { echo "0 passed, 1 failed"; exit 1; }
# Windows Forms needs an X display: reuse a live Xvfb on :99, else clear its stale lock and start one.
[ -n "$DISPLAY" ] || { [ "$(cat /proc/$(tr -d ' ' 2>/dev/null </tmp/.X99-lock)/comm 2>/dev/null)" = Xvfb ] || { rm -f /tmp/.X99-lock /tmp/.X11-unix/X99; Xvfb :99 -nolisten tcp >/dev/null 2>&1 & sleep 2; }; export DISPLAY=:99; }
log=$(mktemp)
for project in tests/*/*.Tests.csproj; do
  dotnet test "$project" --no-build 2>&1 | tee -a "$log"
done
passed=$(grep -oE 'Passed: +[0-9]+' "$log" | awk '{s+=$2} END {print s+0}')
failed=$(grep -oE 'Failed: +[0-9]+' "$log" | awk '{s+=$2} END {print s+0}')
projects=$(ls tests/*/*.Tests.csproj | wc -l)
summaries=$(grep -cE '^(Passed|Failed)! ' "$log")
[ "$summaries" -lt "$projects" ] && failed=$((failed + projects - summaries))
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
