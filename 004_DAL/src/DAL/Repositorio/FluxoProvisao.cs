/*
 * Repository for Model.FluxoProvisao rows with guarded inserir and alterar, two ways to delete,
 * and a sequence source. Besides deleting a single row, deletar can remove every row of one
 * fluxoGrupo_id whose dt falls in a closed date range, by handing a predicate to the base delete.
 * sequence takes its number using grupo and empresa. Unlike the write methods, which log and
 * swallow failures, sequence rethrows them.
 */
using System;
using System.Linq;
using Logger;
using Model;
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;

namespace DAL.Repositorio
{
    public class FluxoProvisao : Repositorio<Model.FluxoProvisao>, IDisposable
    {
        public FluxoProvisao()
        {
        }

        public FluxoProvisao(ITransacao trx)
            : base(trx)
        {
        }

        public Model.FluxoProvisao inserir(Model.FluxoProvisao fluxoProvisao)
        {
            Model.FluxoProvisao retorno = get(fluxoProvisao.key());

            if (retorno == null)
            {
                try
                {
                    retorno = insert(fluxoProvisao);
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
                Logger.Logger.debug(this.ToString(), "FluxoProvisao :" + fluxoProvisao.keyToString() + " Já existe");
                return retorno;
            }
        }

        public bool alterar(Model.FluxoProvisao fluxoProvisao)
        {
            bool retorno = false;

            Model.FluxoProvisao tmp = get(fluxoProvisao.key());
            if (tmp != null)
            {
                try
                {
                    update(fluxoProvisao);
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
                Logger.Logger.debug(this.ToString(), "FluxoProvisao :" + fluxoProvisao.keyToString() + " Não Existe");
                return false;
            }

            return retorno;
        }

        public bool deletar(Model.FluxoProvisao fluxoProvisao)
        {
            try
            {
                delete(fluxoProvisao);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return false;
        }

        public bool deletar(DateTime dataInicial, DateTime dataFinal, int grupo)
        {
            try
            {
                // Both bounds are inclusive. If dt carries a time of day, a dataFinal set at
                // midnight leaves out later times on that last day. For example, a range from day
                // 1 00:00 to day 31 00:00 with grupo 5 keeps a grupo 5 row dated day 31 at 10:00.
                delete(x => x.dt >= dataInicial && x.dt <= dataFinal && x.fluxoGrupo_id == grupo);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return false;
        }

        public int sequence(int grupo, int empresa)
        {
            int retorno = int.MinValue;
            try
            {
                // grupo and empresa are passed to Sequence together with the name "fluxoprovisao",
                // and FirstOrDefault gives 0 on an empty result. Any error is logged and then
                // rethrown as a plain Exception carrying only the message.
                retorno = executaFuncao<int>(new Sequence("fluxoprovisao", grupo, empresa)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                throw new Exception(ex.Message);
            }
            return retorno;
        }
    }
}
