#!/usr/bin/env bash
# Builds the whole solution, then runs every test project under tests/ in turn.
# A test project's folder may hold setup.sh: it is sourced first, to install and start what those
# tests need (its exports carry on). net10.0 test projects run with dotnet test, net48 ones with
# xunit's console runner under Mono. The last line counts all the tests: "N passed, N failed".
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
if ! command -v mono >/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel >/dev/null || exit 1
fi
dotnet build BraraTra.slnx -v q -nologo || { echo "0 passed, 1 failed"; exit 1; }
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
results=$(mktemp -d)
passed=0; failed=0
count() { grep -o "$1=\"[0-9]*\"" "$2" | head -1 | tr -dc 0-9; }
for proj in tests/*/*.csproj; do
  dir=$(dirname "$proj"); name=$(basename "$dir")
  if [ -f "$dir/setup.sh" ] && ! source "$dir/setup.sh"; then
    echo "$name: setup failed"; failed=$((failed + 1)); continue
  fi
  if grep -q '<TargetFramework>net48' "$proj"; then
    out="$results/$name.xml"
    mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
      "$dir/bin/Debug/net48/$name.dll" -noappdomain -xml "$out"
  else
    out="$results/$name.trx"
    dotnet test "$proj" --no-build -nologo --logger "trx;LogFileName=$out"
  fi
  if [ -f "$out" ]; then
    passed=$((passed + $(count passed "$out"))); failed=$((failed + $(count failed "$out")))
  else
    echo "$name: no results"; failed=$((failed + 1))
  fi
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
