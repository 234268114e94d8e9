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
mono "$runner" Tests/bin/Debug/net48/Tests.dll -noappdomain
