/*
 * Repository for Model.Arquivo.ArmazenamentoSincronizacao, built on the generic Repositorio base,
 * which supplies the transaction, the lookups and the auto-saving insert. inserir looks the entity
 * up by its key and adds it only when no row exists. sequence reads a named sequence through the
 * base function runner, and buscaPorId filters by id.
 */
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Logger;
using Model;
using Model.Arquivo;
using Model.FuncaoSchema;
using Model.FuncaoSchema.Saida.Alerta;
using Model.FuncaoSchema.Saida.FormaPagamento;
using System;
using System.Linq;

namespace DAL.Repositorio.Arquivo
{
    public class ArmazenamentoSincronizacao : Repositorio<Model.Arquivo.ArmazenamentoSincronizacao>, IDisposable
    {
        public ArmazenamentoSincronizacao() : base()
        {
        }
        public ArmazenamentoSincronizacao(ITransacao trx) : base(trx)
        {
        }

        /// <summary>
        /// Returns the stored entity on success and throws when the key already exists. If the
        /// insert itself throws, the error is logged and null is returned, so callers must check
        /// for null as well as catch.
        /// </summary>
        public Model.Arquivo.ArmazenamentoSincronizacao inserir(Model.Arquivo.ArmazenamentoSincronizacao armazenamentoSincronizacao)
        {
            Model.Arquivo.ArmazenamentoSincronizacao ret = null;
            ret = this.get(armazenamentoSincronizacao.key());
            if (ret == null)
            {
                try
                {
                    ret = this.insert(armazenamentoSincronizacao);
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return ret;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ArmazenamentoSincronizacao :" + armazenamentoSincronizacao.keyToString() + " Já existe");
                throw new Exception("ArmazenamentoSincronizacao :" + armazenamentoSincronizacao.keyToString() + " Já existe");
            }

            return ret;
        }

        /// <summary>
        /// Returns the first value of the Sequence function for this name, or 0 when it returns no
        /// rows (FirstOrDefault on int). Failures are logged and rethrown as a plain Exception
        /// carrying only the message.
        /// </summary>
        public int sequence()
        {
            int retorno = int.MinValue;
            try
            {
                retorno = this.executaFuncao<int>(new FuncaoSchema.Sequence("arquivo.armazenamentosincronizacao")).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                throw new Exception(ex.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Returns null when no row has the given id; query errors are logged and rethrown with the
        /// message only.
        /// </summary>
        public Model.Arquivo.ArmazenamentoSincronizacao buscaPorId(long armazenamentoSincronizacaoId)
        {
            Model.Arquivo.ArmazenamentoSincronizacao retorno = new Model.Arquivo.ArmazenamentoSincronizacao();
            try
            {
                retorno = this.getWhere(x => x.id == armazenamentoSincronizacaoId).FirstOrDefault();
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
