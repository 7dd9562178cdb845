#!/usr/bin/env bash
# Builds everything and runs all the tests under Mono and Xvfb; exits non-zero on any failure.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build RentaNor.sln -nologo -v q
RUNNER="$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
export MONO_IOMAP=all
# A nursery this large keeps the collector (and libgdiplus font finalizers) out of the tests;
# Ui.Run collects between tests, when no window thread draws.
export MONO_GC_PARAMS=nursery-size=256m
timeout 2400 xvfb-run -a mono "$RUNNER" tests/RentaNor.Tests/bin/Debug/net48/RentaNor.Tests.dll -noshadow -parallel none
