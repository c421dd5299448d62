#!/usr/bin/env bash
# Builds the program and its tests and runs them under Mono and Xvfb, after ./start.sh --setup has
# installed what is missing and started MariaDB and the JD cloud stand-in.
set -e
cd "$(dirname "$0")"
./start.sh --setup
export MONO_IOMAP=all
dotnet build -v q -nologo tests/Tests.csproj
runner=$(ls ~/.nuget/packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe)
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll --noresult "$@"
