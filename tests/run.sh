#!/bin/bash
# Builds everything and runs the tests under Mono (xvfb-run gives the forms a display).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build ZalreTec.slnx -nologo -v q
runner="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all XDG_DATA_HOME="$(mktemp -d)" XDG_CONFIG_HOME="$(mktemp -d)"
xvfb-run -a mono "$runner" tests/ZalreTec.Tests/bin/Debug/net48/ZalreTec.Tests.dll "$@" | tee /tmp/zalretec-tests.log
awk '/Total:/ { gsub(/,/, ""); t=$3; e=$5; f=$7; s=$9; print t-e-f-s " passed, " e+f " failed, " s " skipped" }' /tmp/zalretec-tests.log | tail -1
