/*
 * Data access for EDI import records: lookups by key, by id or over all rows, guarded insert,
 * update and delete, and raw SQL execution through insertGenerico. Three further methods wrap
 * schema functions that process an imported EDI file. buscaPorId and all three wrappers log
 * exceptions and return null rather than throwing, so a null result can mean either no row or a
 * failure. The wrappers take nullable arguments and pass them on unchanged to the function
 * objects.
 */
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema.Ixlanor;
using Logger;
using Model;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DAL.Repositorio
{
    public class ImportacaoEdi : Repositorio<Model.ImportacaoEdi>, IDisposable
    {
        public ImportacaoEdi()
             : base()
        { }

        public ImportacaoEdi(ITransacao trx)
            : base(trx)
        { }

        public Model.ImportacaoEdi buscar(Model.ImportacaoEdi importacaoEdi)
        {
            return get(importacaoEdi.key());

        }

        /// <summary>
        /// Unlike buscar, this queries by the id column and catches errors: null means no match or
        /// a logged exception.
        /// </summary>
        public Model.ImportacaoEdi buscaPorId(long importacaoEdiId)
        {
            Model.ImportacaoEdi ediTipoRetorno = null;
            try
            {
                ediTipoRetorno = this.getWhere(x =>
                             x.id == importacaoEdiId).FirstOrDefault();
            }
            catch (Exception erro)
            {
                Logger.Logger.error(this.ToString(), erro);
            }

            return ediTipoRetorno;
        }

        /// <summary>
        /// Materializes whatever getAll yields into a list, with no filter.
        /// </summary>
        public List<Model.ImportacaoEdi> buscarTodos()
        {

            return this.getAll().ToList();
        }

        /// <summary>
        /// Returns the existing record if the key is taken, the inserted record otherwise, or null
        /// if insert throws.
        /// </summary>
        public Model.ImportacaoEdi inserir(Model.ImportacaoEdi importacaoEdi)
        {
            var ret = get(importacaoEdi.key());

            if (ret == null)
            {
                try
                {
                    ret = insert(importacaoEdi);
                    return ret;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return ret;
                }
            }
            Logger.Logger.debug(ToString(), "ImportacaoEdi :" + importacaoEdi.keyToString() + " Já existe");
            return ret;

        }

        /// <summary>
        /// False covers both a missing key and a logged update exception.
        /// </summary>
        public bool alterar(Model.ImportacaoEdi importacaoEdi)
        {
            var ret = get(importacaoEdi.key());

            if (ret != null)
            {
                try
                {
                    update(importacaoEdi);
                    return true;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return false;
                }
            }
            Logger.Logger.debug(ToString(), "ImportacaoEdi :" + importacaoEdi.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// No existence check; true only means delete did not throw.
        /// </summary>
        public bool deletar(Model.ImportacaoEdi importacaoEdi)
        {
            try
            {
                delete(importacaoEdi);
                return true;
            }
            catch (Exception erro)
            {
                Logger.Logger.error(this.ToString(), erro);
                return false;
            }
        }
        /// <summary>
        /// Hands the SQL text straight to executaSemRetornoSQL without catching exceptions, so
        /// failures reach the caller.
        /// </summary>
        public void insertGenerico(string insert)
        {
            this.executaSemRetornoSQL(insert);
        }

        /// <summary>
        /// Runs the ExtratoBancarioProcessarImportacaoArquivoEdi schema function with the four
        /// arguments in this order. Returns its first result row, or null when it yields none or
        /// the call fails; the failure is logged, not rethrown.
        /// </summary>
        public Model.FuncaoSchema.Ixlanor.ExtratoBancarioProcessarImportacaoArquivoEdi extratoBancarioProcessarImportacaoArquivoEdi(
            int? usuario,
            long? id,
            long? idArquivoEdiImportado,
            string parametrosAdicionais

            )
        {
            Model.FuncaoSchema.Ixlanor.ExtratoBancarioProcessarImportacaoArquivoEdi ret = null;

            // Parameter text for the debug log, written only after the function call succeeds.
            StringBuilder loggerParametro = new StringBuilder();
            loggerParametro.AppendFormat("usuario {0}, ", usuario);
            loggerParametro.AppendFormat("id {0}, ", id);
            loggerParametro.AppendFormat("idArquivoEdiImportado {0}, ", idArquivoEdiImportado);
            loggerParametro.AppendFormat("parametrosAdicionais {0}, ", parametrosAdicionais);

            try
            {
                ret = this.executaFuncao<Model.FuncaoSchema.Ixlanor.ExtratoBancarioProcessarImportacaoArquivoEdi>(
                    new DAL.Repositorio.FuncaoSchema.Ixlanor.ExtratoBancarioProcessarImportacaoArquivoEdi(
                        usuario,
                        id,
                        idArquivoEdiImportado,
                        parametrosAdicionais
                         )).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "ExtratoBancarioProcessarImportacaoArquivoEdi" + loggerParametro.ToString());

            }
            catch (Exception erro)
            {
                Logger.Logger.error(this.ToString(), erro);
            }
            return ret;
        }

        /// <summary>
        /// Same pattern as the method above, for the
        /// DebitoDiretoAutorizadoProcessarImportacaoArquivoEdi function: first result or null, with
        /// exceptions logged and swallowed.
        /// </summary>
        public Model.FuncaoSchema.Ixlanor.DebitoDiretoAutorizadoProcessarImportacaoArquivoEdi debitoDiretoAutorizadoProcessarImportacaoArquivoEdi(
            int? usuario,
            long? id,
            long? idArquivoEdiImportado,
            string parametrosAdicionais

            )
        {
            Model.FuncaoSchema.Ixlanor.DebitoDiretoAutorizadoProcessarImportacaoArquivoEdi ret = null;

            StringBuilder loggerParametro = new StringBuilder();
            loggerParametro.AppendFormat("usuario {0}, ", usuario);
            loggerParametro.AppendFormat("id {0}, ", id);
            loggerParametro.AppendFormat("idArquivoEdiImportado {0}, ", idArquivoEdiImportado);
            loggerParametro.AppendFormat("parametrosAdicionais {0}, ", parametrosAdicionais);

            try
            {
                ret = this.executaFuncao<Model.FuncaoSchema.Ixlanor.DebitoDiretoAutorizadoProcessarImportacaoArquivoEdi>(
                    new DAL.Repositorio.FuncaoSchema.Ixlanor.DebitoDiretoAutorizadoProcessarImportacaoArquivoEdi(
                        usuario,
                        id,
                        idArquivoEdiImportado,
                        parametrosAdicionais
                         )).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "DebitoDiretoAutorizadoProcessarImportacaoArquivoEdi" + loggerParametro.ToString());

            }
            catch (Exception erro)
            {
                Logger.Logger.error(this.ToString(), erro);
            }
            return ret;
        }

        /// <summary>
        /// Follows the same call-and-catch pattern with idArquivoEdi and tipoOperacao in place of
        /// id and idArquivoEdiImportado. It writes no debug line on success, so only failures reach
        /// the log.
        /// </summary>
        public Model.FuncaoSchema.Ixlanor.XmlEmissaoNotaFiscalEntradaProcessarVinculoEdi xmlEmissaoNotaFiscalEntradaProcessarVinculoEdi(
            int? usuario,
            long? idArquivoEdi,
            int? tipoOperacao,
            string parametrosAdicionais

            )
        {
            Model.FuncaoSchema.Ixlanor.XmlEmissaoNotaFiscalEntradaProcessarVinculoEdi ret = null;

    

            try
            {
                ret = this.executaFuncao<Model.FuncaoSchema.Ixlanor.XmlEmissaoNotaFiscalEntradaProcessarVinculoEdi>(
                    new DAL.Repositorio.FuncaoSchema.Ixlanor.XmlEmissaoNotaFiscalEntradaProcessarVinculoEdi(
                        usuario,
                        idArquivoEdi,
                        tipoOperacao,
                        parametrosAdicionais
                         )).FirstOrDefault();

            }
            catch (Exception erro)
            {
                Logger.Logger.error(this.ToString(), erro);
            }
            return ret;
        }
    }
}
