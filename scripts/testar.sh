#!/usr/bin/env bash
# Installs what is missing, builds every part and runs the tests (under Mono, through dotnet test).
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/instalar.sh
bash scripts/banco.sh
dotnet test Backend.slnx 2>&1 | tee /tmp/backend-testes.log
# the closing line in the plain form: N passed, N failed
grep -aE 'Passed!|Failed!' /tmp/backend-testes.log | tail -1 | sed -E 's/.*Failed: *([0-9]+), Passed: *([0-9]+).*/\2 passed, \1 failed/'
