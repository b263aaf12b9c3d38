#!/usr/bin/env bash
# Builds every part into dist/ and runs all tests with xunit's console runner under Mono in Xvfb.
set -euo pipefail
cd "$(dirname "$0")"

dotnet build Smart6.sln

# The runner is copied beside the tests, so that Application.StartupPath is the tests' folder.
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
cp "$packages"xunit.runner.console/2.9.3/tools/net48/* tests/out/

# A scratch home and registry keep the tests' stand-in state off this machine's own.
scratch=$(mktemp -d)
trap 'rm -rf "$scratch"' EXIT
HOME=$scratch MONO_IOMAP=all MONO_REGISTRY_PATH=$scratch/registry \
    xvfb-run -a mono tests/out/xunit.console.exe tests/out/Smart6.Tests.dll -parallel none -noshadow
