/*
 * Repository for Model.ExportacaoDocumentoHorarioParametro rows. parametrosHorarios reads them by
 * idExportacaoDocumentoHorario_id, and the guarded inserir, alterar and deletar used across these
 * repositories write them. Each write logs any exception and turns it into a null or false result.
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
    public class ExportacaoDocumentoHorarioParametro : Repositorio<Model.ExportacaoDocumentoHorarioParametro>, IDisposable
    {
        public ExportacaoDocumentoHorarioParametro()
        {
        }

        public ExportacaoDocumentoHorarioParametro(ITransacao trx)
            : base(trx)
        {
        }

        public List<Model.ExportacaoDocumentoHorarioParametro> parametrosHorarios(long idExportacaoDocumentoHorario)
        {
            // The filter is on idExportacaoDocumentoHorario_id alone and applies no ordering, so
            // the list comes back in whatever order getWhere yields.
            return getWhere(x => x.idExportacaoDocumentoHorario_id == idExportacaoDocumentoHorario).ToList();
        }

        public Model.ExportacaoDocumentoHorarioParametro inserir(Model.ExportacaoDocumentoHorarioParametro exportacaoDocumentoHorarioParametro)
        {
            // Duplicate keys are not inserted. The existing row is returned and a debug message is
            // logged, so the caller gets a non-null row either way.
            Model.ExportacaoDocumentoHorarioParametro retorno = get(exportacaoDocumentoHorarioParametro.key());

            if (retorno == null)
            {
                try
                {
                    retorno = insert(exportacaoDocumentoHorarioParametro);
                    return retorno;
                }
                catch (Exception ex)
                {
                    // The exception is swallowed after logging, and retorno is still null because
                    // insert never assigned it.
                    Logger.Logger.error(this.ToString(), ex);
                    return retorno;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ExportacaoDocumentoHorarioParametro :" + exportacaoDocumentoHorarioParametro.keyToString() + " Já existe");
                return retorno;
            }
        }

        public bool alterar(Model.ExportacaoDocumentoHorarioParametro exportacaoDocumentoHorarioParametro)
        {
            bool retorno = false;

            // Updating requires the key to exist; otherwise false is returned and update is never
            // reached.
            Model.ExportacaoDocumentoHorarioParametro tmp = get(exportacaoDocumentoHorarioParametro.key());
            if (tmp != null)
            {
                try
                {
                    update(exportacaoDocumentoHorarioParametro);
                    retorno = true;
                }
                catch (Exception ex)
                {
                    // Any exception from update is logged and reported as false, so the caller
                    // cannot tell it apart from a missing key.
                    Logger.Logger.error(this.ToString(), ex);
                    retorno = false;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ExportacaoDocumentoHorarioParametro :" + exportacaoDocumentoHorarioParametro.keyToString() + " Não Existe");
                return false;
            }

            return retorno;
        }

        public bool deletar(Model.ExportacaoDocumentoHorarioParametro exportacaoDocumentoHorarioParametro)
        {
            try
            {
                // There is no lookup first, so true means only that delete did not throw.
                delete(exportacaoDocumentoHorarioParametro);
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
