#!/bin/bash
# Starts the program: PostgreSQL and the database (created from db/ when new), the web API stand-in, then
# Masters.exe under Mono on the display (under Xvfb when there is none). Optional argument: a form's class name.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
bash db/setup.sh
[ -f src/bin/Debug/net48/Masters.exe ] || dotnet build Masters.sln -v q
mono stubs/WebApi/bin/Debug/net48/WebApiStub.exe & API=$!
trap 'kill $API 2>/dev/null' EXIT
if [ -n "$DISPLAY" ]; then mono src/bin/Debug/net48/Masters.exe "$@"; else xvfb-run -a mono src/bin/Debug/net48/Masters.exe "$@"; fi
