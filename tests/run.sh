#!/usr/bin/env bash
# Builds LogWriter and its tests with Mono, then runs the tests under Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")/.."
xbuild /nologo /verbosity:minimal tests/LogWriter.Tests.csproj
export MONO_IOMAP=all
runner=(nunit-console -nologo -xml=build/TestResult.xml build/tests/bin/LogWriter.Tests.dll)
if [ -z "${DISPLAY:-}" ]; then runner=(xvfb-run -a "${runner[@]}"); fi
status=0
timeout 900 "${runner[@]}" | tee build/nunit.log || status=$?
summary=$(grep -m1 '^Tests run:' build/nunit.log || true)
run=$(sed -E 's/^Tests run: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failures=$(sed -E 's/.*Failures: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ] || [ "$run" -eq 0 ]; then echo "no tests ran"; exit 1; fi
echo "$((run - errors - failures)) passed, $((errors + failures)) failed"
exit $status
