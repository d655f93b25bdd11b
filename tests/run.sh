#!/usr/bin/env bash
# Builds LogWriter and its tests with Mono, then runs the tests under Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")/.."
xbuild /nologo /verbosity:minimal tests/LogWriter.Tests.csproj
export MONO_IOMAP=all
# The SQL Server stand-in, on the port that the tests' Config4_6.xml names.
python3 -u stubs/SqlServer/tds_server.py build/tests/Config4_6.xml src/Schema/LogWriterTables.sql > build/tds_server.log 2>&1 &
sql_server=$!
trap 'kill $sql_server 2>/dev/null || true' EXIT
for _ in $(seq 50); do grep -q 'stand-in on' build/tds_server.log && break; sleep 0.1; done
grep -q 'stand-in on' build/tds_server.log || { cat build/tds_server.log; exit 1; }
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
