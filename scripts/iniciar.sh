#!/usr/bin/env bash
# Starts the back end as IIS did: builds it, then serves SolreZo's WCF services and ObroMex's ASMX services on 127.0.0.1.
# Usage: scripts/iniciar.sh [SolreZo port] [ObroMex port]   (defaults 8080 and 8081)
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/instalar.sh
bash scripts/banco.sh
dotnet build Backend.slnx -nologo -v:q
exec mono stubs/Host/bin/Debug/Host.exe 003_SolreZo "${1:-8080}" 002_ObroMex "${2:-8081}"
