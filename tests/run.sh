#!/bin/bash
# Runs the tests under Xvfb on a freshly loaded database; arguments go on to `dotnet test`.
# Mono's test host now and then dies of a native heap fault in its drawing libraries (libgdiplus, pango),
# and may then hang in its crash report; the run then says "Test host process crashed". Only such a run,
# with no failed test, is made again, at most three times in all.
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_DEBUG=no-gdb-backtrace
log=$(mktemp)
trap 'rm -f "$log"' EXIT
for i in 1 2 3; do
    bash db/setup.sh --reset || exit 1
    timeout -k 30 1200 xvfb-run -a dotnet test tests/Masters.Tests/Masters.Tests.csproj \
        --blame-hang-timeout 5m --blame-hang-dump-type none "$@" 2>&1 | tee "$log"
    rc=${PIPESTATUS[0]}
    if [ "$rc" = 0 ] || grep -q "^  Failed " "$log" || { [ "$rc" != 124 ] && ! grep -q "Test host process crashed" "$log"; }; then
        exit "$rc"
    fi
    echo "The test host crashed (run $i); the tests run again on a reloaded database."
done
exit "$rc"
