/*
 * Repository for Model.Arquivo.ConfiguracaoArmazenamento that inserts only when no row has the
 * same key, reads the next value of the arquivo.configuracaoarmazenamento sequence through the
 * base function runner, and finds a row by id. Query and sequence failures are logged and rethrown
 * with the original message. A failed insert is logged and yields null.
 */
using DAL.Repositorio.Base;
using Logger;
using Model;
using Model.Arquivo;
using System;
using System.Linq;

namespace DAL.Repositorio.Arquivo
{
    public class ConfiguracaoArmazenamento : Repositorio<Model.Arquivo.ConfiguracaoArmazenamento>, IDisposable
    {
        public ConfiguracaoArmazenamento() : base()
        {
        }
        public ConfiguracaoArmazenamento(ITransacao trx) : base(trx)
        {
        }

        /// <summary>
        /// Throws when the key already exists, so callers must check or catch before inserting the
        /// same key again.
        /// </summary>
        public Model.Arquivo.ConfiguracaoArmazenamento inserir(Model.Arquivo.ConfiguracaoArmazenamento configuracaoArmazenamento)
        {
            Model.Arquivo.ConfiguracaoArmazenamento ret = null;
            ret = this.get(configuracaoArmazenamento.key());
            if (ret == null)
            {
                try
                {
                    ret = this.insert(configuracaoArmazenamento);
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return ret;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ConfiguracaoArmazenamento :" + configuracaoArmazenamento.keyToString() + " Já existe");
                throw new Exception("ConfiguracaoArmazenamento :" + configuracaoArmazenamento.keyToString() + " Já existe");
            }

            return ret;
        }

        /// <summary>
        /// FirstOrDefault makes the result 0 when the function returns no rows. The int.MinValue
        /// start value is never returned, because failures throw.
        /// </summary>
        public int sequence()
        {
            int retorno = int.MinValue;
            try
            {
                retorno = this.executaFuncao<int>(new FuncaoSchema.Sequence("arquivo.configuracaoarmazenamento")).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                throw new Exception(ex.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Returns null when no row matches the id. Errors are rethrown as a plain Exception
        /// carrying only the message.
        /// </summary>
        public Model.Arquivo.ConfiguracaoArmazenamento buscaPorId(long configuracaoArmazenamentoId)
        {
            Model.Arquivo.ConfiguracaoArmazenamento retorno = new Model.Arquivo.ConfiguracaoArmazenamento();
            try
            {
                retorno = this.getWhere(x => x.id == configuracaoArmazenamentoId).FirstOrDefault();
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
