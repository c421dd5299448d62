#!/usr/bin/env bash
# Starts the program: installs what is missing, starts MariaDB and the JD cloud stand-in, loads the
# schema, builds when needed and runs the screen. With --setup it stops before building.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all

missing=""
command -v mono >/dev/null || missing="$missing mono-complete"
command -v xvfb-run >/dev/null || missing="$missing xvfb"
command -v mariadb >/dev/null || missing="$missing mariadb-server"
command -v curl >/dev/null || missing="$missing curl"
[ -d /usr/share/fonts/truetype/wqy ] || missing="$missing fonts-wqy-microhei"
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

if ! mariadb-admin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null
fi
mariadb -e "CREATE DATABASE IF NOT EXISTS kingshop CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS 'kingshop'@'localhost' IDENTIFIED BY 'kingshop';
    CREATE USER IF NOT EXISTS 'kingshop'@'127.0.0.1' IDENTIFIED BY 'kingshop';
    GRANT ALL ON kingshop.* TO 'kingshop'@'localhost';
    GRANT ALL ON kingshop.* TO 'kingshop'@'127.0.0.1';"
mariadb kingshop < db/kingshop.sql

if ! curl -s http://127.0.0.1:8765/categories >/dev/null; then
    dotnet build -v q -nologo stubs/JdCloud/JdCloud.csproj >/dev/null
    nohup mono stubs/JdCloud/bin/Debug/net48/JdCloud.exe http://127.0.0.1:8765/ >/tmp/jdcloud.log 2>&1 &
    for i in $(seq 50); do curl -s http://127.0.0.1:8765/categories >/dev/null && break; sleep 0.2; done
fi

[ "$1" = "--setup" ] && exit 0
exe=src/bin/Debug/net48/Torvoza.Kingshop.JingDongCloud.exe
if [ ! -f "$exe" ] || [ -n "$(find src stubs -newer "$exe" -name '*.cs*' -o -newer "$exe" -name '*.resx' | head -1)" ]; then
    dotnet build -v q -nologo src/Torvoza.Kingshop.JingDongCloud.csproj
fi
if [ -n "$DISPLAY" ]; then
    mono "$exe"
else
    xvfb-run -a mono "$exe"
fi
