#!/usr/bin/env bash
# Builds everything and runs the tests under Mono with the stand-ins (README.md).
set -e
cd "$(dirname "$0")"
dotnet build UI.slnx -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# A home of its own, so the tests find a fresh registry and a pan of their own.
export HOME=$(mktemp -d)
export SCALE_PAN=$HOME/scale-pan
source stubs/standins.sh
# Mono ends at exit the scale channel's weight threads, which wait on themselves, with an abort whose
# handler sends on the closed channel and throws; so the outcome is read from the runner's report,
# not from Mono's exit code.
report=$HOME/report.xml
mono "$runner" Tests/bin/Debug/net48/Tests.dll -noappdomain -xml "$report" || true
count() { grep -o "<assembly [^>]* $1=\"[0-9]*\"" "$report" | grep -o '[0-9]*"$' | tr -d '"'; }
passed=$(count passed) failed=$(count failed) errors=$(count errors)
echo "$passed passed, $((failed + errors)) failed"
[ "$passed" -gt 0 ] && [ "$((failed + errors))" -eq 0 ]
