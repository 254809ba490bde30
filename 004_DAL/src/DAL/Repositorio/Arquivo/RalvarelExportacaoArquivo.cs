/*
 * Repository for RalvarelExportacaoArquivo records. gravaRetornoProcessamento records the result
 * of a send attempt in its own transaction. The other methods do lookups and key-checked add,
 * change and delete through the Repositorio base, logging failures instead of throwing them.
 */
using DAL.Repositorio.Base;
using Logger;
using Model.Arquivo;
using Model.FuncaoSchema.Saida;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;

namespace DAL.Repositorio.Arquivo
{
    public class RalvarelExportacaoArquivo : Repositorio<Model.Arquivo.RalvarelExportacaoArquivo>, IDisposable
    {
        public RalvarelExportacaoArquivo()
        {

        }

        public RalvarelExportacaoArquivo(ITransacao trx) : base(trx)
        {

        }

        /// <summary>
        /// Loads the row whose id is documento.id and marks it with situacao 2. It stores the ids,
        /// JSON payloads, status code and text, and the current time, and adds one to the attempt
        /// count. This runs in a new transaction, separate from any transaction this instance
        /// holds.
        /// </summary>
        public void gravaRetornoProcessamento(RalvarelBuscaDocumentos documento, int codigoRetorno, string descricaoRetorno, long idArquivoRalvarel, string jsonEnvio, string jsonRetorno)
        {
            using (ITransacao transacao = new Transacao().begin())
            {
                try
                {
                    // A second repository bound to the new transaction, so that get and update run
                    // inside it.
                    RalvarelExportacaoArquivo ralvarelExportacaoArquivoTrx = new RalvarelExportacaoArquivo(transacao);

                    Model.Arquivo.RalvarelExportacaoArquivo ralvarelExportacaoArquivo = ralvarelExportacaoArquivoTrx.get(documento.id);
                    ralvarelExportacaoArquivo.idArquivoRalvarel = idArquivoRalvarel;
                    ralvarelExportacaoArquivo.situacao = 2;
                    ralvarelExportacaoArquivo.jsonEnvio = jsonEnvio;
                    ralvarelExportacaoArquivo.dtRespostaEnvio = DateTime.Now;
                    ralvarelExportacaoArquivo.codigoStatusEnvio = codigoRetorno;
                    ralvarelExportacaoArquivo.descricaoStatusEnvio = descricaoRetorno;
                    ralvarelExportacaoArquivo.jsonRetornoEnvio = jsonRetorno;
                    // E.g. a row at 2 attempts is saved with 3.
                    ralvarelExportacaoArquivo.numerotentativaEnvio = ralvarelExportacaoArquivo.numerotentativaEnvio + 1;
                    ralvarelExportacaoArquivoTrx.update(ralvarelExportacaoArquivo);
                    transacao.commit();
                }
                catch (DbEntityValidationException dbEx)
                {
                    // Each validation error wraps the previous exception in an
                    // InvalidOperationException. With two errors, the thrown exception carries the
                    // second message, its inner carries the first, and the innermost is the
                    // original.
                    Exception raise = dbEx;
                    foreach (var validationErrors in dbEx.EntityValidationErrors)
                    {
                        foreach (var validationError in validationErrors.ValidationErrors)
                        {
                            string message = string.Format("{0}:{1}", validationErrors.Entry.Entity.ToString(), validationError.ErrorMessage);
                            raise = new InvalidOperationException(message, raise);
                        }
                    }
                    // This path rethrows without calling rollback; the using block still disposes
                    // the transaction.
                    throw raise;
                }
                catch (Exception ex)
                {
                    // Any other failure is rolled back and logged but not rethrown, so callers see
                    // no error. This includes no row for documento.id, which fails on the first
                    // assignment.
                    transacao.rollback();
                    Logger.Logger.error(this.ToString(), ex);
                }
            }
        }

        public Model.Arquivo.RalvarelExportacaoArquivo buscar(Model.Arquivo.RalvarelExportacaoArquivo ralvarelExportacaoArquivo)
        {
            // Lookup by the values from key(); null when absent.
            return get(ralvarelExportacaoArquivo.key());
        }
        public List<Model.Arquivo.RalvarelExportacaoArquivo> buscarTodos()
        {
            return getAll().ToList();
        }

        /// <summary>
        /// Inserts only when the key is free. Otherwise it returns the existing row and logs a
        /// debug line. On an insert failure it logs the error and returns null.
        /// </summary>
        public Model.Arquivo.RalvarelExportacaoArquivo inserir(Model.Arquivo.RalvarelExportacaoArquivo ralvarelExportacaoArquivo)
        {
            Model.Arquivo.RalvarelExportacaoArquivo _ralvarelExportacaoArquivo = get(ralvarelExportacaoArquivo.key());
            if (_ralvarelExportacaoArquivo == null)
            {
                try
                {
                    _ralvarelExportacaoArquivo = this.insert(ralvarelExportacaoArquivo);
                    return _ralvarelExportacaoArquivo;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return _ralvarelExportacaoArquivo;
                }
            }
            Logger.Logger.debug(this.ToString(), "RalvarelExportacaoArquivo :" + ralvarelExportacaoArquivo.keyToString() + " Já existe");
            return _ralvarelExportacaoArquivo;
        }

        /// <summary>
        /// Returns true only when the row exists and the update does not throw.
        /// </summary>
        public bool alterar(Model.Arquivo.RalvarelExportacaoArquivo ralvarelExportacaoArquivo)
        {
            if (get(ralvarelExportacaoArquivo.key()) != null)
            {
                try
                {
                    update(ralvarelExportacaoArquivo);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }

            }
            Logger.Logger.debug(this.ToString(), "RalvarelExportacaoArquivo :" + ralvarelExportacaoArquivo.keyToString() + " Não Existe");
            return false;
        }

        /// <summary>
        /// Returns false and logs the error when delete throws.
        /// </summary>
        public bool deletar(Model.Arquivo.RalvarelExportacaoArquivo ralvarelExportacaoArquivo)
        {
            try
            {
                delete(ralvarelExportacaoArquivo);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                return false;
            }

        }
    }
}
