/*
 * Business methods for a coleta identified by a seven-part key: grupo, empresa, filial, unidade,
 * diferenciador, serie and numero. BuscaPorChave reads the entity through the repository. The four
 * processing methods (associate vehicle, pass, carry out and finish) each forward the key plus an
 * emission date to a repository call, keep only the first returned row, and give null when none
 * comes back. Each call opens and disposes its own repository, and exceptions reach the caller
 * unchanged.
 */
using System;
using Logger;
using MDL = Model;
using System.Linq;
using Util;
using DAL.Repositorio;

namespace BLL
{
   /// <summary>
   ///     Classe de controle que manipula dados na Integração
   /// </summary>
    public class Coleta
    {
        #region MétodosPublicos
        public MDL.Coleta BuscaPorChave(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pdiferenciador, int pSerie, int pNumero)
        {

            // Stays null unless a row matches.
            MDL.Coleta coletaRetorno = null;

            using (var repositorioColeta = new DAL.Repositorio.Coleta())
            {
                // All seven parts must match. When more than one row does, only the first is
                // returned; when none does, null is returned.
                coletaRetorno = repositorioColeta.getWhere(c => c.Grupo == pGrupo
                && c.Empresa == pEmpresa
                && c.Filial == pFilial
                && c.Unidade == pUnidade
                && c.DiferenciadorNumero == pdiferenciador
                && c.Serie == pSerie
                && c.Numero == pNumero
                ).FirstOrDefault();
            }

            return coletaRetorno;
        }

        /// <summary>
        /// Passes the vehicle, up to three trailers, the driver and pAcao to the repository
        /// unchanged; the repository decides what pAcao means.
        /// </summary>
        public MDL.FuncaoSchema.Manutencao.EvneraColetaAssociacaoProcessar AssociarVeiculoColeta(
            int pGrupo,
            int pEmpresa,
            int pFilial,
            int pUnidade,
            int pDiferenciadorNumero,
            int pSerie,
            int pNumero,
            string pVeiculo,
            string pCarreta1,
            string pCarreta2,
            string pCarreta3,
            string pMotorista,
            int pAcao,
            DateTime pDataEmissao)
        {
            MDL.FuncaoSchema.Manutencao.EvneraColetaAssociacaoProcessar retorno = null;

            try
            {
                using (var repositorioColeta = new DAL.Repositorio.Coleta())
                {
                    // Only the first result row is used; any further rows are discarded.
                    var queryRetorno = repositorioColeta.AssociarColeta(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorNumero,
                        pSerie,
                        pNumero,
                        pVeiculo,
                        pCarreta1,
                        pCarreta2,
                        pCarreta3,
                        pMotorista,
                        pAcao,
                        pDataEmissao).FirstOrDefault();

                    if (queryRetorno != null)
                    {
                        retorno = new MDL.FuncaoSchema.Manutencao.EvneraColetaAssociacaoProcessar();
                        // The returned value is the repository row itself; the object created on
                        // the line above is replaced.
                        retorno = queryRetorno;
                    }
                }
            }
            catch (Exception)
            {
                // throw without an argument rethrows with the original stack trace; no logging or
                // translation happens here.
                throw;
            }
            return retorno;
        }
        /// <summary>
        /// Forwards the key and emission date to the repository's PassarColeta and returns the
        /// first row or null.
        /// </summary>
        public MDL.FuncaoSchema.Manutencao.EvneraColetaPassarProcessar PassarColeta(
        int pGrupo,
        int pEmpresa,
        int pFilial,
        int pUnidade,
        int pDiferenciadorNumero,
        int pSerie,
        int pNumero,
        DateTime pDataEmissao)
        {
            MDL.FuncaoSchema.Manutencao.EvneraColetaPassarProcessar retorno = null;

            try
            {
                // The using block disposes the repository even when the call throws.
                using (var repositorioColeta = new DAL.Repositorio.Coleta())
                {
                    var queryRetorno = repositorioColeta.PassarColeta(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorNumero,
                        pSerie,
                        pNumero,
                        pDataEmissao).FirstOrDefault();

                    // Null is returned when the call yields no rows.
                    if (queryRetorno != null)
                    {
                        retorno = new MDL.FuncaoSchema.Manutencao.EvneraColetaPassarProcessar();
                        retorno = queryRetorno;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retorno;
        }
        /// <summary>
        /// Same flow as PassarColeta, calling the repository's RealizarColeta instead.
        /// </summary>
        public MDL.FuncaoSchema.Manutencao.EvneraColetaRealizarProcessar RealizarColeta(
        int pGrupo,
        int pEmpresa,
        int pFilial,
        int pUnidade,
        int pDiferenciadorNumero,
        int pSerie,
        int pNumero,
        DateTime pDataEmissao)
        {
            MDL.FuncaoSchema.Manutencao.EvneraColetaRealizarProcessar retorno = null;

            try
            {
                using (var repositorioColeta = new DAL.Repositorio.Coleta())
                {
                    var queryRetorno = repositorioColeta.RealizarColeta(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorNumero,
                        pSerie,
                        pNumero,
                        pDataEmissao).FirstOrDefault();

                    if (queryRetorno != null)
                    {
                        retorno = new MDL.FuncaoSchema.Manutencao.EvneraColetaRealizarProcessar();
                        retorno = queryRetorno;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retorno;
        }
        /// <summary>
        /// Same flow as PassarColeta, calling the repository's FinalizarColeta instead.
        /// </summary>
        public MDL.FuncaoSchema.Manutencao.EvneraColetaFinalizarProcessar FinalizarColeta(
        int pGrupo,
        int pEmpresa,
        int pFilial,
        int pUnidade,
        int pDiferenciadorNumero,
        int pSerie,
        int pNumero,
        DateTime pDataEmissao)
        {
            MDL.FuncaoSchema.Manutencao.EvneraColetaFinalizarProcessar retorno = null;

            try
            {
                using (var repositorioColeta = new DAL.Repositorio.Coleta())
                {
                    var queryRetorno = repositorioColeta.FinalizarColeta(
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorNumero,
                        pSerie,
                        pNumero,
                        pDataEmissao).FirstOrDefault();

                    if (queryRetorno != null)
                    {
                        retorno = new MDL.FuncaoSchema.Manutencao.EvneraColetaFinalizarProcessar();
                        retorno = queryRetorno;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retorno;
        }
        #endregion

    }
}
