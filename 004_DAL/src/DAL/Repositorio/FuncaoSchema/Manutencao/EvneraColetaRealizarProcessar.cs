/*
 * Describes a call of manutencao.fnc_evnera_coletarealizar_processar with eight arguments: seven
 * integers, then pDataEmissao as a DateTime, in the order the constructor receives them.
 */
using System;

namespace DAL.Repositorio.FuncaoSchema.Manutencao
{
    public class EvneraColetaRealizarProcessar : Funcao
    {
        public EvneraColetaRealizarProcessar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, DateTime pDataEmissao)
        {
            execute(pGrupo, pEmpresa, pFilial, pUnidade,pDiferenciadorNumero, pSerie, pNumero, pDataEmissao);
        }
        void execute(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, DateTime pDataEmissao)
        {
            nome = "manutencao.fnc_evnera_coletarealizar_processar";
            this.parametros = new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pDataEmissao };
        }
    }
}
