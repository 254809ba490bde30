/*
 * Repository for Model.ExportacaoDocumentoDestinoHorarioStatus rows. inserir, alterar and deletar
 * check the key before writing where needed and log failures instead of throwing, as the sibling
 * repositories do. The other methods support scheduling. sequence takes a number from the Sequence
 * function, buscaUltimaExecuxao derives the latest execution time of a horario from its status
 * rows, and buscaRegeracao lists the rows flagged for regeneration. buscaParametrosRegeracao then
 * fetches the parameters of one such row through a parameter repository built on this instance's
 * trx.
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
    public class ExportacaoDocumentoDestinoHorarioStatus : Repositorio<Model.ExportacaoDocumentoDestinoHorarioStatus>, IDisposable
    {
        public ExportacaoDocumentoDestinoHorarioStatus()
        {
        }

        public ExportacaoDocumentoDestinoHorarioStatus(ITransacao trx)
            : base(trx)
        {
        }

        public Model.ExportacaoDocumentoDestinoHorarioStatus inserir(Model.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatus)
        {
            Model.ExportacaoDocumentoDestinoHorarioStatus retorno = get(exportacaoDocumentoDestinoHorarioStatus.key());

            if (retorno == null)
            {
                try
                {
                    retorno = insert(exportacaoDocumentoDestinoHorarioStatus);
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
                Logger.Logger.debug(this.ToString(), "ExportacaoDocumentoDestinoHorarioStatus :" + exportacaoDocumentoDestinoHorarioStatus.keyToString() + " Já existe");
                return retorno;
            }
        }

        public bool alterar(Model.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatus)
        {
            bool retorno = false;

            Model.ExportacaoDocumentoDestinoHorarioStatus tmp = get(exportacaoDocumentoDestinoHorarioStatus.key());
            if (tmp != null)
            {
                try
                {
                    update(exportacaoDocumentoDestinoHorarioStatus);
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
                Logger.Logger.debug(this.ToString(), "ExportacaoDocumentoDestinoHorarioStatus :" + exportacaoDocumentoDestinoHorarioStatus.keyToString() + " Não Existe");
                return false;
            }

            return retorno;
        }

        public bool deletar(Model.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatus)
        {
            try
            {
                delete(exportacaoDocumentoDestinoHorarioStatus);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return false;
        }

        public int sequence()
        {
            int retorno = int.MinValue;
            try
            {
                // Unlike the write methods, this method logs a failure and then rethrows it as a
                // new Exception that carries only the original message. An empty result gives 0
                // through FirstOrDefault.
                retorno = executaFuncao<int>(new Sequence("exportacaodocumento_destino_horario_status")).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                throw new Exception(ex.Message);
            }
            return retorno;
        }

        public DateTime? buscaUltimaExecuxao(long idHorario)
        {
            try
            {
                DateTime? dataretorno = null;
                var listaHorarioStatus = getWhere(x => x.idExportacaoDocumentoHorario_id == idHorario).ToList();
                if (listaHorarioStatus != null && listaHorarioStatus.Count > 0)
                {
                    // The fallback is decided over the whole list, not row by row. The largest
                    // dtHoraExecucao is used when that maximum has a value, otherwise the largest
                    // dtAlt, otherwise the largest dtinc. For example, one row with dtHoraExecucao
                    // 08:00 and one with none gives 08:00, even if the second row has a later
                    // dtAlt.
                    dataretorno = listaHorarioStatus.Max(x => x.dtHoraExecucao);
                    if (!dataretorno.HasValue)
                    {
                        dataretorno = listaHorarioStatus.Max(x => x.dtAlt);
                    }
                    if (!dataretorno.HasValue)
                    {
                        dataretorno = listaHorarioStatus.Max(x => x.dtinc);
                    }
                }
                return dataretorno;
            }
            catch (Exception ex)
            {
                // A null result can mean there were no status rows, no usable date, or a failed
                // query, and callers cannot tell these apart.
                Logger.Logger.error(this.ToString(), ex);
            }
            return null;
        }

        public List<Model.ExportacaoDocumentoDestinoHorarioStatusParametro> buscaParametrosRegeracao (long idExportacaoDocumentoDestinoHorarioStatus)
        {
            // The parameter repository is given this instance's trx through its ITransacao
            // constructor instead of being created without one.
            ExportacaoDocumentoDestinoHorarioStatusParametro repositorio = new ExportacaoDocumentoDestinoHorarioStatusParametro(trx);
            // Results are sorted by id so that repeated calls return the parameters in a stable
            // order.
            return repositorio.getWhere(x => x.idExPortdoCDeSthorStat_id == idExportacaoDocumentoDestinoHorarioStatus).OrderBy(x => x.id).ToList();
        }

        public List<Model.ExportacaoDocumentoDestinoHorarioStatus> buscaRegeracao()
        {
            // Only rows whose regerar equals exactly 1 are returned, lowest id first. Any other
            // value, including 0, is skipped.
            return getWhere(x => x.regerar == 1).OrderBy(x => x.id).ToList();
        }
    }
}
