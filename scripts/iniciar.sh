#!/usr/bin/env bash
# Starts the back end as IIS did: builds it, then serves SolreZo's WCF services, ObroMex's ASMX services and the
# stand-in of the maker's EDIWS app (stubs/EDIWS) on 127.0.0.1.
# Usage: scripts/iniciar.sh [SolreZo port] [ObroMex port] [EDIWS port]   (defaults 8080, 8081 and 8082)
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/instalar.sh
bash scripts/banco.sh
# SolreZo's URLEDIWS (service 33) points at the EDIWS stand-in when no address is set
PGPASSWORD=backend psql -h 127.0.0.1 -U backend -d backend -q -c "INSERT INTO manutencao.gerenciamentoservico_parametro
  (codigoservico, nomeparametro, descricaoparametro, formatoparametro, valorparametro, visivel, lista)
  VALUES (33, 'URLEDIWS', 'URL do EDIWS', 1, 'http://127.0.0.1:${3:-8082}', 1, 0) ON CONFLICT (codigoservico, nomeparametro)
  DO UPDATE SET valorparametro = EXCLUDED.valorparametro WHERE coalesce(gerenciamentoservico_parametro.valorparametro, '') = ''"
dotnet build Backend.slnx -nologo -v:q
# the stand-ins of Sascar (stubs/Sascar) and of AutoTrac, EvneRa and Evridex (stubs/ServicosRest) on the fixed ports
# the database rows that point at them name
exec mono stubs/Host/bin/Debug/Host.exe 003_SolreZo "${1:-8080}" 002_ObroMex "${2:-8081}" stubs/EDIWS "${3:-8082}" stubs/Sascar 8085 stubs/ServicosRest 8086
