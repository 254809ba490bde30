/*
 * Describes a call of manutencao.fnc_evnera_coletaassociacao_processar with fourteen arguments.
 * Seven integers come first, then five strings (pVeiculo, pCarreta1 to pCarreta3 and pMotorista),
 * then pAcao and pDataEmissao.
 */
using System;

namespace DAL.Repositorio.FuncaoSchema.Manutencao
{
    public class EvneraColetaAssociacaoProcessar : Funcao
    {
        public EvneraColetaAssociacaoProcessar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero,
                                                                string pVeiculo, string pCarreta1, string pCarreta2, string pCarreta3, string pMotorista,  
                                                                int pAcao, DateTime pDataEmissao)
        {
            execute(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, 
                                                                pVeiculo, pCarreta1, pCarreta2, pCarreta3, pMotorista, 
                                                                pAcao, pDataEmissao);
        }

        void execute(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, 
                                                                string pVeiculo, string pCarreta1,string  pCarreta2,string  pCarreta3, string pMotorista,  
                                                                int pAcao, DateTime pDataEmissao)
        {
            nome = "manutencao.fnc_evnera_coletaassociacao_processar";
            // pDataEmissao goes as a plain DateTime, not wrapped in NpgsqlDate. Null strings keep
            // their slots, so no later argument shifts position.
            this.parametros = new object[] 
            {
                        pGrupo,  pEmpresa,  pFilial,  pUnidade,  pDiferenciadorNumero, pSerie,  pNumero,  
                        pVeiculo,  pCarreta1,  pCarreta2,  pCarreta3, pMotorista,pAcao,pDataEmissao 
            };
        }
    }
}
