#!/bin/bash
# Builds everything and runs the tests under Mono (xvfb-run gives the forms a display).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build ZalreTec.slnx -nologo -v q
runner="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all XDG_DATA_HOME="$(mktemp -d)" XDG_CONFIG_HOME="$(mktemp -d)"
log="$(mktemp)"
xvfb-run -a mono "$runner" tests/ZalreTec.Tests/bin/Debug/net48/ZalreTec.Tests.dll "$@" | tee "$log"
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' "$log" | tail -1 |
    { read t e f s; echo "$((t - e - f - s)) passed, $((e + f)) failed, $s skipped"; }
