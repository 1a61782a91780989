#!/usr/bin/env bash
# Builds the product, the stubs, the tests and every example, then runs the tests under Mono
# (in a virtual X display when there is none).
set -euo pipefail
cd "$(dirname "$0")"

for project in product/Product.csproj tests/Tests.csproj examples/*/*.csproj; do
  [ -e "$project" ] || continue
  dotnet build "$project" -nologo -v quiet
done

# The DTM's code joins paths with backslashes; Mono maps them.
export MONO_IOMAP=all
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
display=()
if [ -z "${DISPLAY:-}" ]; then
  display=(xvfb-run -a -s "-screen 0 1280x1024x24")
fi
"${display[@]}" mono "$runner" tests/bin/Debug/Tests.dll "$@"
