#!/usr/bin/env bash
# Builds the three parts, the stand-ins and the tests, then runs the tests with Mono under Xvfb,
# in the tests' output folder (the programs' files are copied there), with a registry and user
# settings of their own.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build PelneTec.slnx -nologo -v quiet
out=tests/bin/Debug/net48
state=$(mktemp -d)
cd "$out"
MONO_IOMAP=all LANG=fr_BE.UTF-8 MONO_REGISTRY_PATH="$state/registry" XDG_DATA_HOME="$state/data" \
  xvfb-run -a mono xunit.console.exe PelneTec.Tests.dll -parallel none -noappdomain "$@"
