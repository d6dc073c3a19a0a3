#!/bin/bash
# Builds the program and its tests, runs the tests under Xvfb and ends with "N passed, N failed".
cd "$(dirname "$0")/.." || exit 1
dotnet build tests/MusicPlayer.Tests/MusicPlayer.Tests.csproj -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
log=$(mktemp)
MONO_IOMAP=all setsid xvfb-run -a -s "-screen 0 1024x768x24" mono "$runner" tests/MusicPlayer.Tests/bin/Debug/net48/MusicPlayer.Tests.dll -noshadow -parallel none -appdomains denied "$@" > "$log" 2>&1 &
runner_pid=$!
# The program's own threads (player timers, sound-server listener) keep the runner alive after
# the summary: it is ended once the summary is written.
while kill -0 $runner_pid 2>/dev/null && ! grep -q 'Total: [0-9]*, Errors' "$log"; do sleep 1; done
sleep 1
kill -- -$runner_pid 2>/dev/null
cat "$log"
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" | tail -1)
rm -f "$log"
[ -n "$summary" ] || { echo "0 passed, 1 failed"; exit 1; }
read -r total errors failed skipped <<< "$(echo "$summary" | grep -o '[0-9]\+' | tr '\n' ' ')"
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"
[ "$((errors + failed))" -eq 0 ] && [ "$total" -gt 0 ]
