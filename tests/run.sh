#!/usr/bin/env bash
# Сборка и тесты: xunit.console под Mono на виртуальном дисплее (нужна база данных из db/setup.sh).
set -e
cd "$(dirname "$0")/.."
dotnet build -v q -nologo tests/Puzzle.Tests/Puzzle.Tests.csproj
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
	tests/Puzzle.Tests/bin/Debug/net48/Puzzle.Tests.dll -parallel none "$@"
