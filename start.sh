#!/usr/bin/env bash
# Builds the program and starts it with its stand-ins (README.md).
set -e
cd "$(dirname "$0")"
dotnet build UI.slnx -nologo -v q
source stubs/standins.sh
cd UI/bin/Debug/net48
mono UI.exe
