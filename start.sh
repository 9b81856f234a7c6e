#!/usr/bin/env bash
# Запуск игры: база данных, сборка и программа в рабочей папке run/ (нужен дисплей или xvfb-run).
set -e
cd "$(dirname "$0")"
bash db/setup.sh
dotnet build -c Release -v q -nologo Puzzle.csproj
mkdir -p run
cd run
exec mono ../bin/Release/net48/Puzzle.exe
