#!/usr/bin/env bash
# Builds the three parts, the stand-ins and the tests, then runs the tests with Mono under Xvfb,
# in the tests' output folder (the programs' files are copied there), with a home of their own
# (Mono keeps the registry under ~/.mono) and user settings of their own. The tests run in an
# app domain of the runner's, which has no entry assembly, so Application.ProductVersion is PelneTec's.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build PelneTec.slnx -nologo -v quiet
out=tests/bin/Debug/net48
state=$(mktemp -d)
cd "$out"
MONO_IOMAP=all LANG=fr_BE.UTF-8 HOME="$state" XDG_DATA_HOME="$state/data" \
  xvfb-run -a mono xunit.console.exe PelneTec.Tests.dll -parallel none "$@"
