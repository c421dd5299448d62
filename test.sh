#!/usr/bin/env bash
# Builds the program and its tests and runs them under Mono and Xvfb, after ./start.sh --setup has
# installed what is missing and started MariaDB and the JD cloud stand-in.
set -e
cd "$(dirname "$0")"
./start.sh --setup
export MONO_IOMAP=all
dotnet build -v q -nologo tests/Tests.csproj
runner=$(ls ~/.nuget/packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe)
set +e
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll --result=tests/bin/TestResult.xml "$@"
rc=$?
sed -n 's/.*<test-run [^>]*passed="\([0-9]*\)" failed="\([0-9]*\)".*/\1 passed, \2 failed/p' tests/bin/TestResult.xml
exit $rc
