#!/usr/bin/env bash
# Starts the back end as IIS did: builds it, then serves SolreZo's WCF services, ObroMex's ASMX services and the
# stand-in of the maker's EDIWS app (stubs/EDIWS) on 127.0.0.1.
# Usage: scripts/iniciar.sh [SolreZo port] [ObroMex port] [EDIWS port]   (defaults 8080, 8081 and 8082)
# The stand-ins of SIM Consultas (stubs/SimConsultas) and of ReceitaWS, ViaCEP and Google (stubs/WebServicesGratuitos)
# are served on the fixed ports 8083 and 8084 that 003_SolreZo/web.config and the example rows name.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/instalar.sh
bash scripts/banco.sh
# URLEDIWS of SolreZo (service 33) and of Servicos.exe preexportacao (43) points at the EDIWS stand-in when no address is set
PGPASSWORD=backend psql -h 127.0.0.1 -U backend -d backend -q -c "INSERT INTO manutencao.gerenciamentoservico_parametro
  (codigoservico, nomeparametro, descricaoparametro, formatoparametro, valorparametro, visivel, lista)
  VALUES (33, 'URLEDIWS', 'URL do EDIWS', 1, 'http://127.0.0.1:${3:-8082}', 1, 0), (43, 'URLEDIWS', 'URL do EDIWS', 1, 'http://127.0.0.1:${3:-8082}', 1, 0) ON CONFLICT (codigoservico, nomeparametro)
  DO UPDATE SET valorparametro = EXCLUDED.valorparametro WHERE coalesce(gerenciamentoservico_parametro.valorparametro, '') = ''"
dotnet build Backend.slnx -nologo -v:q
exec mono stubs/Host/bin/Debug/Host.exe 003_SolreZo "${1:-8080}" 002_ObroMex "${2:-8081}" stubs/EDIWS "${3:-8082}" stubs/SimConsultas 8083 stubs/WebServicesGratuitos 8084 stubs/NorveTor 8090 stubs/Ixlanor 8089 stubs/Renleren 8088 stubs/Sascar 8085 stubs/ServicosRest 8086
