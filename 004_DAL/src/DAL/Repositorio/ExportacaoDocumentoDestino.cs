/*
 * Repository for Model.ExportacaoDocumentoDestino rows, built on the generic Repositorio base,
 * which supplies get, getWhere, insert, update and delete. Both list queries keep only rows that
 * are active or whose inactivation date has not yet passed, and one of them narrows the result to
 * a single idExportacaoDocumento_id. inserir and alterar look the row up by key before writing, so
 * inserting an existing key or altering a missing one becomes a logged no-op. Write failures are
 * caught and logged instead of thrown, and callers see them only as a null or false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Logger;
using Model;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class ExportacaoDocumentoDestino : Repositorio<Model.ExportacaoDocumentoDestino>, IDisposable
    {
        public ExportacaoDocumentoDestino()
        {
        }

        public ExportacaoDocumentoDestino(ITransacao trx)
            : base(trx)
        {
        }

        public Model.ExportacaoDocumentoDestino buscar(Model.ExportacaoDocumentoDestino exportacaoDocumentoDestino)
        {
            return get(exportacaoDocumentoDestino.key());
        }

        public List<Model.ExportacaoDocumentoDestino> buscarTodos()
        {
            // A row is kept when ativoInativo is 1, or when it is 2 and dtinativo is at or after
            // the current local time. For example, a row with value 2 and a dtinativo of tomorrow
            // is listed, one with yesterday is not, and any other value such as 0 is dropped.
            return getWhere(x => x.ativoInativo == 1 || (x.ativoInativo == 2 && x.dtinativo >= DateTime.Now)).ToList();
        }

        public List<Model.ExportacaoDocumentoDestino> buscarTodosPorExportacao(long idExportacaoDocumento)
        {
            return getWhere(x => (x.ativoInativo == 1 || (x.ativoInativo == 2 && x.dtinativo >= DateTime.Now)) && x.idExportacaoDocumento_id == idExportacaoDocumento).ToList();
        }

        public Model.ExportacaoDocumentoDestino inserir(Model.ExportacaoDocumentoDestino exportacaoDocumentoDestino)
        {
            // When the key already exists, the stored row is returned instead of the argument, so
            // a duplicate and a fresh insert both give a non-null result.
            Model.ExportacaoDocumentoDestino retorno = get(exportacaoDocumentoDestino.key());

            if (retorno == null)
            {
                try
                {
                    retorno = insert(exportacaoDocumentoDestino);
                    return retorno;
                }
                catch (Exception ex)
                {
                    // retorno is still null here because the assignment from insert never
                    // completed, so a failed insert returns null.
                    Logger.Logger.error(this.ToString(), ex);
                    return retorno;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ExportacaoDocumentoDestino :" + exportacaoDocumentoDestino.keyToString() + " Já existe");
                return retorno;
            }
        }

        public bool alterar(Model.ExportacaoDocumentoDestino exportacaoDocumentoDestino)
        {
            bool retorno = false;

            Model.ExportacaoDocumentoDestino tmp = get(exportacaoDocumentoDestino.key());
            if (tmp != null)
            {
                try
                {
                    update(exportacaoDocumentoDestino);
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
                Logger.Logger.debug(this.ToString(), "ExportacaoDocumentoDestino :" + exportacaoDocumentoDestino.keyToString() + " Não Existe");
                return false;
            }

            return retorno;
        }

        public bool deletar(Model.ExportacaoDocumentoDestino exportacaoDocumentoDestino)
        {
            try
            {
                delete(exportacaoDocumentoDestino);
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
