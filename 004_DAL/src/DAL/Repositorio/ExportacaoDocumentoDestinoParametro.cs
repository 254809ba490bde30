/*
 * Repository for Model.ExportacaoDocumentoDestinoParametro rows; buscarTodosPorDestino selects
 * them by idExportacaoDocumentoDestino_id. Reads go straight to the base get, getAll and getWhere.
 * Writes follow the sibling repositories: the key is checked before insert or update, and
 * exceptions are caught. Failures are logged through Logger and returned as null or false, so the
 * caller must check each result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Logger;
using Model;
using DAL.Repositorio.BDSchemaFuncoes;
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Model.FuncaoRetornoSchema;

namespace DAL.Repositorio
{
    public class ExportacaoDocumentoDestinoParametro : Repositorio<Model.ExportacaoDocumentoDestinoParametro>, IDisposable
    {
        public ExportacaoDocumentoDestinoParametro()
        {
        }

        public ExportacaoDocumentoDestinoParametro(ITransacao trx)
            : base(trx)
        {
        }

        public Model.ExportacaoDocumentoDestinoParametro buscar(Model.ExportacaoDocumentoDestinoParametro exportacaoDocumentoDestinoParametro)
        {
            return get(exportacaoDocumentoDestinoParametro.key());
        }

        public List<Model.ExportacaoDocumentoDestinoParametro> buscarTodos()
        {
            // This query is unfiltered and returns every parameter of every destination.
            return getAll().ToList();
        }

        public List<Model.ExportacaoDocumentoDestinoParametro> buscarTodosPorDestino(long idExportacaoDocumentoDestino)
        {
            // Unlike ExportacaoDocumentoDestino.buscarTodos, no ativoInativo filter applies, so
            // every row with the given id is returned.
            return getWhere(x => x.idExportacaoDocumentoDestino_id == idExportacaoDocumentoDestino).ToList();
        }

        public Model.ExportacaoDocumentoDestinoParametro inserir(Model.ExportacaoDocumentoDestinoParametro exportacaoDocumentoDestinoParametro)
        {
            // When the key exists, the stored row is returned unchanged and the argument's values
            // are discarded; a debug line is the only trace.
            Model.ExportacaoDocumentoDestinoParametro retorno = get(exportacaoDocumentoDestinoParametro.key());

            if (retorno == null)
            {
                try
                {
                    retorno = insert(exportacaoDocumentoDestinoParametro);
                    return retorno;
                }
                catch (Exception ex)
                {
                    // A failed insert leaves retorno null, so null is the error signal to the
                    // caller.
                    Logger.Logger.error(this.ToString(), ex);
                    return retorno;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ExportacaoDocumentoDestinoParametro :" + exportacaoDocumentoDestinoParametro.keyToString() + " Já existe");
                return retorno;
            }
        }

        public bool alterar(Model.ExportacaoDocumentoDestinoParametro exportacaoDocumentoDestinoParametro)
        {
            bool retorno = false;

            // This lookup makes update run only for a key that exists; a missing key returns false
            // before any write.
            Model.ExportacaoDocumentoDestinoParametro tmp = get(exportacaoDocumentoDestinoParametro.key());
            if (tmp != null)
            {
                try
                {
                    update(exportacaoDocumentoDestinoParametro);
                    retorno = true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    retorno = false;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ExportacaoDocumentoDestinoParametro :" + exportacaoDocumentoDestinoParametro.keyToString() + " Não Existe");
                return false;
            }

            return retorno;
        }

        public bool deletar(Model.ExportacaoDocumentoDestinoParametro exportacaoDocumentoDestinoParametro)
        {
            try
            {
                // True means only that delete did not throw.
                delete(exportacaoDocumentoDestinoParametro);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return false;
        }
    }
}
