/*
 * Repository for `Model.Coleta` whose four methods each run one database function from
 * `FuncaoSchema.Manutencao`. Each function works on a document identified by grupo, empresa,
 * filial, unidade, diferenciador, serie, numero and emission date. Every method follows the same
 * steps: build a text listing of its arguments, call `executaFuncao`, log that text at debug
 * level, and return the rows. If anything throws, the exception is logged, the argument text is
 * not, and the method returns null, so null signals a failed call.
 */
using DAL.Repositorio.Base;
using Logger;
using Model;
using Model.FuncaoSchema.Manutencao;
using System;
using System.Collections.Generic;
using System.Text;

namespace DAL.Repositorio
{
    public class Coleta : Repositorio<Model.Coleta>, IDisposable
    {
        public Coleta() : base()
        {
        }

        public Coleta(ITransacao trx) : base(trx)
        {
        }
        /// <summary>
        /// The only method here that also sends vehicle, carreta and motorista strings and an
        /// integer `pAcao`. All are passed through unchanged, in the same order as the signature.
        /// </summary>
        public List<EvneraColetaAssociacaoProcessar> AssociarColeta(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie
                                                                    , int pNumero, string pVeiculo, string pCarreta1, string pCarreta2, string pCarreta3
                                                                    , string pMotorista, int pAcao, DateTime pDataEmissao)
        {
            List<EvneraColetaAssociacaoProcessar> retorno = null;

            try
            {
                // The argument text is built before the call, but it is only written after the
                // call succeeds.
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("grupo {0}, ", pGrupo);
                sb.AppendFormat("empresa {0}, ", pEmpresa);
                sb.AppendFormat("filial {0}, ", pFilial);
                sb.AppendFormat("unidade {0}, ", pUnidade);
                sb.AppendFormat("Diferenciador {0}, ", pDiferenciadorNumero);
                sb.AppendFormat("Serie {0}, ", pSerie);
                sb.AppendFormat("Numero {0}, ", pNumero);
                sb.AppendFormat("Veiculo {0}, ", pVeiculo);
                sb.AppendFormat("Carreta1 {0}, ", pCarreta1);
                sb.AppendFormat("Carreta2 {0}, ", pCarreta2);
                sb.AppendFormat("Carreta3 {0}, ", pCarreta3);
                sb.AppendFormat("Motorista {0}, ", pMotorista);
                sb.AppendFormat("Acao {0}, ", pAcao);
                // The date is formatted with the current thread culture, so the logged text
                // depends on the machine's settings.
                sb.AppendFormat("DataEmissao {0}, ", pDataEmissao);

                // The argument order must match the function class constructor, since the many
                // ints and strings would still compile if swapped.
                retorno = executaFuncao<EvneraColetaAssociacaoProcessar>(new FuncaoSchema.Manutencao.EvneraColetaAssociacaoProcessar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie,
                                                                                            pNumero, pVeiculo, pCarreta1, pCarreta2, pCarreta3, pMotorista, pAcao, pDataEmissao));
                // The method name is joined to the text with no separator, so grupo 1 and empresa
                // 2 give `AssociarColetagrupo 1, empresa 2, …`, ending in a trailing comma.
                Logger.Logger.debug(this.ToString(), "AssociarColeta" + sb.ToString());
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return retorno;
        }

        /// <summary>
        /// Same pattern as `AssociarColeta`, using only the document identification and emission
        /// date.
        /// </summary>
        public List<EvneraColetaPassarProcessar> PassarColeta(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, DateTime pDataEmissao)
        {
            List<EvneraColetaPassarProcessar> retorno = null;

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("grupo {0}, ", pGrupo);
                sb.AppendFormat("empresa {0}, ", pEmpresa);
                sb.AppendFormat("filial {0}, ", pFilial);
                sb.AppendFormat("unidade {0}, ", pUnidade);
                sb.AppendFormat("Diferenciador {0}, ", pDiferenciadorNumero);
                sb.AppendFormat("Serie {0}, ", pSerie);
                sb.AppendFormat("Numero {0}, ", pNumero);
                sb.AppendFormat("DataEmissao {0}, ", pDataEmissao);

                // The list from `executaFuncao` is returned as given, with no filtering or
                // single-row pick as in other repositories.
                retorno = executaFuncao<EvneraColetaPassarProcessar>(new FuncaoSchema.Manutencao.EvneraColetaPassarProcessar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pDataEmissao));
                Logger.Logger.debug(this.ToString(), "PassarColeta" + sb.ToString());
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return retorno;
        }

        /// <summary>
        /// Identical in shape to `PassarColeta`, differing only in the function class it runs and
        /// the log prefix.
        /// </summary>
        public List<EvneraColetaRealizarProcessar> RealizarColeta(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, DateTime pDataEmissao)
        {
            List<EvneraColetaRealizarProcessar> retorno = null;

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("grupo {0}, ", pGrupo);
                sb.AppendFormat("empresa {0}, ", pEmpresa);
                sb.AppendFormat("filial {0}, ", pFilial);
                sb.AppendFormat("unidade {0}, ", pUnidade);
                sb.AppendFormat("Diferenciador {0}, ", pDiferenciadorNumero);
                sb.AppendFormat("Serie {0}, ", pSerie);
                sb.AppendFormat("Numero {0}, ", pNumero);
                sb.AppendFormat("DataEmissao {0}, ", pDataEmissao);

                retorno = executaFuncao<EvneraColetaRealizarProcessar>(new FuncaoSchema.Manutencao.EvneraColetaRealizarProcessar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pDataEmissao));
                Logger.Logger.debug(this.ToString(), "RealizarColeta" + sb.ToString());
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return retorno;
        }

        /// <summary>
        /// Identical in shape to `PassarColeta`, running the finalizing function class. A null
        /// return again means the call threw.
        /// </summary>
        public List<EvneraColetaFinalizarProcessar> FinalizarColeta(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, DateTime pDataEmissao)
        {
            List<EvneraColetaFinalizarProcessar> retorno = null;

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("grupo {0}, ", pGrupo);
                sb.AppendFormat("empresa {0}, ", pEmpresa);
                sb.AppendFormat("filial {0}, ", pFilial);
                sb.AppendFormat("unidade {0}, ", pUnidade);
                sb.AppendFormat("Diferenciador {0}, ", pDiferenciadorNumero);
                sb.AppendFormat("Serie {0}, ", pSerie);
                sb.AppendFormat("Numero {0}, ", pNumero);
                sb.AppendFormat("DataEmissao {0}, ", pDataEmissao);

                retorno = executaFuncao<EvneraColetaFinalizarProcessar>(new FuncaoSchema.Manutencao.EvneraColetaFinalizarProcessar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pDataEmissao));
                Logger.Logger.debug(this.ToString(), "FinalizarColeta" + sb.ToString());
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return retorno;
        }
    }
}
