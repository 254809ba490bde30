/*
 * Repository for Model.ExportacaoDocumentoHorario rows. The argument-free buscarTodos keeps rows
 * that are active or whose inactivation date has not yet passed. The overload taking a date
 * instead returns every row inserted or changed after that date, active or not. Writes check the
 * key first and log failures instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Logger;
using Model;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class ExportacaoDocumentoHorario : Repositorio<Model.ExportacaoDocumentoHorario>, IDisposable
    {
        public ExportacaoDocumentoHorario()
        {
        }

        public ExportacaoDocumentoHorario(ITransacao trx)
            : base(trx)
        {
        }

        public Model.ExportacaoDocumentoHorario buscar(Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario)
        {
            return get(exportacaoDocumentoHorario.key());
        }

        public List<Model.ExportacaoDocumentoHorario> buscarTodos()
        {
            // The filter is the same as in ExportacaoDocumentoDestino.buscarTodos: ativoInativo is
            // 1, or it is 2 with dtinativo at or after the current time.
            return getWhere(x => x.ativoInativo == 1 || (x.ativoInativo == 2 && x.dtinativo >= DateTime.Now)).ToList();
        }

        public List<Model.ExportacaoDocumentoHorario> buscarTodos(DateTime apartirData)
        {
            // Both comparisons are strict, so a row stamped exactly at apartirData is left out. A
            // row counts if either dtAlt or dtinc is later; for example, a dtinc before
            // apartirData with a dtAlt after it is included. Inactive rows are not filtered out.
            return getWhere(x => x.dtAlt > apartirData || x.dtinc > apartirData).ToList();
        }

        public Model.ExportacaoDocumentoHorario inserir(Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario)
        {
            Model.ExportacaoDocumentoHorario retorno = get(exportacaoDocumentoHorario.key());

            if (retorno == null)
            {
                try
                {
                    retorno = insert(exportacaoDocumentoHorario);
                    return retorno;
                }
                catch (Exception ex)
                {
                    // retorno stays null when insert throws, so null reports the failure.
                    Logger.Logger.error(this.ToString(), ex);
                    return retorno;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ExportacaoDocumentoHorario :" + exportacaoDocumentoHorario.keyToString() + " Já existe");
                return retorno;
            }
        }

        public bool alterar(Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario)
        {
            bool retorno = false;

            // A missing key makes alterar return false at once without calling update.
            Model.ExportacaoDocumentoHorario tmp = get(exportacaoDocumentoHorario.key());
            if (tmp != null)
            {
                try
                {
                    update(exportacaoDocumentoHorario);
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
                Logger.Logger.debug(this.ToString(), "ExportacaoDocumentoHorario :" + exportacaoDocumentoHorario.keyToString() + " Não Existe");
                return false;
            }

            return retorno;
        }

        public bool deletar(Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario)
        {
            try
            {
                delete(exportacaoDocumentoHorario);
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
