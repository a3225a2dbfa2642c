#!/usr/bin/env bash
# Builds everything and runs all tests. On a new Debian machine (as root) it installs Mono and Xvfb first.
set -uo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb || exit 1
fi
export MONO_IOMAP=all
packages=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
status=0
for project in tests/*/*.csproj; do
  dotnet build "$project" -nologo -v q || exit 1
done
for project in tests/*/*.csproj; do
  name=$(basename "$project" .csproj)
  xvfb-run -a mono "$runner" "$(dirname "$project")/bin/Debug/net48/$name.dll" || status=1
done
exit $status
