/*
 * Data access for EDI export records: key lookup, insert-if-absent, update-if-present and delete,
 * plus exportarEdi, which runs the ExportarEdi schema function. An instance is built either on its
 * own or with an ITransacao, so that its work joins a caller's transaction. The insert, update and
 * delete methods log exceptions and report failure as null or false. exportarEdi logs and then
 * rethrows, so callers must handle its errors themselves.
 */
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Logger;
using Model;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DAL.Repositorio
{
    public class EdiExportacao : Repositorio<Model.EdiExportacao>, IDisposable
    {
        public EdiExportacao()
             : base()
        { }

        /// <summary>
        /// Passes trx to the base repository so this instance works inside the caller's
        /// transaction.
        /// </summary>
        public EdiExportacao(ITransacao trx)
            : base(trx)
        { }

        public Model.EdiExportacao buscar(Model.EdiExportacao ediExportacao)
        {
            return get(ediExportacao.key());

        }

        /// <summary>
        /// Returns the stored record when the key already exists, the result of insert when it does
        /// not, and null when insert throws. Callers cannot tell an existing record from a newly
        /// inserted one by the return value alone.
        /// </summary>
        public Model.EdiExportacao inserir(Model.EdiExportacao ediExportacao)
        {
            var ret = get(ediExportacao.key());

            if (ret == null)
            {
                try
                {
                    ret = insert(ediExportacao);
                    return ret;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return ret;
                }
            }
            Logger.Logger.debug(ToString(), "EdiExportacao :" + ediExportacao.keyToString() + " Já existe");
            return ret;

        }

        /// <summary>
        /// Updates only when get finds the key; false means either no record or an update
        /// exception, and both cases are logged.
        /// </summary>
        public bool alterar(Model.EdiExportacao ediExportacao)
        {
            var ret = get(ediExportacao.key());

            if (ret != null)
            {
                try
                {
                    update(ediExportacao);
                    return true;
                }
                catch (Exception erro)
                {
                    Logger.Logger.error(this.ToString(), erro);
                    return false;
                }
            }
            Logger.Logger.debug(ToString(), "EdiExportacao :" + ediExportacao.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Calls delete without checking the key first; true only means delete did not throw.
        /// </summary>
        public bool deletar(Model.EdiExportacao ediExportacao)
        {
            try
            {
                delete(ediExportacao);
                return true;
            }
            catch (Exception erro)
            {
                Logger.Logger.error(this.ToString(), erro);
                return false;
            }
        }

        public List<string> exportarEdi(
                     int grupo,
                     int empresa,
                     int filial,
                     int unidade,
                     int codigoUsuario,
                     long sequenciaEdi,
                     long? sequenciaLote,
                     int? sequenciaEdiauto,
                     int? sequenciaEdiautoLog,
                     string nomeArquivo,
                     Dictionary<string, string> parametro
            )
        {
            List<string> ret = null;

            StringBuilder loggerParametro = new StringBuilder();
            loggerParametro.AppendFormat("Grupo {0}, ", grupo);
            loggerParametro.AppendFormat("Empresa {0}, ", empresa);
            loggerParametro.AppendFormat("Filial {0}, ", filial);
            loggerParametro.AppendFormat("Unidade {0}, ", unidade);
            loggerParametro.AppendFormat("codigoUsuario {0}, ", codigoUsuario);
            loggerParametro.AppendFormat("sequenciaEdi {0}", sequenciaEdi);
            loggerParametro.AppendFormat("sequenciaLote {0}", sequenciaLote);
            loggerParametro.AppendFormat("sequenciaEdiauto {0}", sequenciaEdiauto);
            loggerParametro.AppendFormat("sequenciaEdiautoLog {0}", sequenciaEdiautoLog);
            loggerParametro.AppendFormat("nomeArquivo {0}", nomeArquivo);
            loggerParametro.AppendFormat("parametro {0}", parametro);

            // The final argument passed to ExportarEdi below is the same constant 1, logged here
            // as acao.
            loggerParametro.AppendFormat("acao {0}", 1);

            // Flattens parametro into key => "value" pairs joined by commas, with no comma before
            // the first; for {a:"1", b:"2"} this yields a => "1",b => "2". An empty dictionary
            // gives an empty string. A null one throws in the foreach, before the try block, so it
            // is not logged.
            bool control = true;
            StringBuilder stringBuilder = new StringBuilder();
            foreach (var item in parametro)
            {
                if (control)
                {
                    stringBuilder.AppendFormat("{0} => \"{1}\"", item.Key, item.Value);
                    control = false;
                }
                else
                {
                    stringBuilder.AppendFormat(",{0} => \"{1}\"", item.Key, item.Value);
                }
            }


            try
            {
                // Takes the first result the function yields, or null when it yields none; the
                // debug line is written only after the call succeeds.
                ret = executaFuncao<List<string>>(new DAL.Repositorio.FuncaoSchema.ExportarEdi(grupo, empresa, filial, unidade, codigoUsuario, sequenciaEdi, sequenciaLote, sequenciaEdiauto, sequenciaEdiautoLog, nomeArquivo, stringBuilder.ToString(), 1)).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "ExportarEdi" + loggerParametro.ToString());
            }
            catch (Exception erro)
            {
                Logger.Logger.error(this.ToString(), erro);
                // Wraps the original message and inner exception in a new Exception so the caller
                // still sees the failure after it is logged.
                throw new Exception(erro.Message, erro.InnerException);
            }

            return ret;
        }
    }
}
