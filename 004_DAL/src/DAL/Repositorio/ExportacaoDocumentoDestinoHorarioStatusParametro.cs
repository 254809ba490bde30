/*
 * Repository for Model.ExportacaoDocumentoDestinoHorarioStatusParametro rows.
 * ExportacaoDocumentoDestinoHorarioStatus.buscaParametrosRegeracao queries it by
 * idExPortdoCDeSthorStat_id. buscar reads one row by the key of the given object, and buscarTodos
 * returns every row with no filter. The three write methods wrap the base insert, update and
 * delete, catch and log any exception, and report failure through a null or false result instead
 * of throwing.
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
    public class ExportacaoDocumentoDestinoHorarioStatusParametro : Repositorio<Model.ExportacaoDocumentoDestinoHorarioStatusParametro>, IDisposable
    {
        public ExportacaoDocumentoDestinoHorarioStatusParametro()
        {
        }

        public ExportacaoDocumentoDestinoHorarioStatusParametro(ITransacao trx)
            : base(trx)
        {
        }

        public Model.ExportacaoDocumentoDestinoHorarioStatusParametro buscar(Model.ExportacaoDocumentoDestinoHorarioStatusParametro exportacaoDocumentoDestinoHorarioStatusParametro)
        {
            // Only the argument's key() is used; its other fields play no part in the lookup.
            return get(exportacaoDocumentoDestinoHorarioStatusParametro.key());
        }

        public List<Model.ExportacaoDocumentoDestinoHorarioStatusParametro> buscarTodos()
        {
            // No active-state or date filter applies here, so every stored row is loaded into the
            // list at once.
            return getAll().ToList();
        }

        public Model.ExportacaoDocumentoDestinoHorarioStatusParametro inserir(Model.ExportacaoDocumentoDestinoHorarioStatusParametro exportacaoDocumentoDestinoHorarioStatusParametro)
        {
            // Checking for the key before insert makes a repeated key a logged no-op that returns
            // the existing row, not an error.
            Model.ExportacaoDocumentoDestinoHorarioStatusParametro retorno = get(exportacaoDocumentoDestinoHorarioStatusParametro.key());

            if (retorno == null)
            {
                try
                {
                    retorno = insert(exportacaoDocumentoDestinoHorarioStatusParametro);
                    return retorno;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return retorno;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ExportacaoDocumentoDestinoHorarioStatusParametro :" + exportacaoDocumentoDestinoHorarioStatusParametro.keyToString() + " Já existe");
                return retorno;
            }
        }

        public bool alterar(Model.ExportacaoDocumentoDestinoHorarioStatusParametro exportacaoDocumentoDestinoHorarioStatusParametro)
        {
            bool retorno = false;

            // alterar refuses to update a row whose key is not found. It logs at debug level and
            // returns false without calling update.
            Model.ExportacaoDocumentoDestinoHorarioStatusParametro tmp = get(exportacaoDocumentoDestinoHorarioStatusParametro.key());
            if (tmp != null)
            {
                try
                {
                    update(exportacaoDocumentoDestinoHorarioStatusParametro);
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
                Logger.Logger.debug(this.ToString(), "ExportacaoDocumentoDestinoHorarioStatusParametro :" + exportacaoDocumentoDestinoHorarioStatusParametro.keyToString() + " Não Existe");
                return false;
            }

            return retorno;
        }

        public bool deletar(Model.ExportacaoDocumentoDestinoHorarioStatusParametro exportacaoDocumentoDestinoHorarioStatusParametro)
        {
            try
            {
                // There is no existence check first, so true only means that delete did not throw.
                delete(exportacaoDocumentoDestinoHorarioStatusParametro);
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
