/*
 * Repository for Model.ClienteLog on the generic Repositorio base, with key lookup, an unfiltered
 * listing, and guarded insert, update and delete. Insert and update first read by key() through
 * get, so duplicates are not inserted and missing rows are not updated. All three writes log
 * exceptions and report null or false rather than throwing.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    public class ClienteLog : Repositorio<Model.ClienteLog>, IDisposable
    {

        public ClienteLog()
            : base()
        {
        }

        public ClienteLog(ITransacao trx) : base(trx)
        {
        }

        public Model.ClienteLog buscar( Model.ClienteLog clienteLog)
        {
            return this.get(clienteLog.key());
        }

        public List<Model.ClienteLog> buscarTodos()
        {
            // Returns every row from getAll, with no filter.
            return this.getAll().ToList();
        }

        public Model.ClienteLog inserir( Model.ClienteLog clienteLog)
        {
            // The key lookup decides the branch: a stored row is returned as is, and only a null
            // result leads to insert.
            Model.ClienteLog clienteLogPesq = this.get(clienteLog.key());

            if (clienteLogPesq == null)
            {
                try
                {
                    clienteLogPesq = this.insert(clienteLog);

                    return clienteLogPesq;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // When insert throws, nothing was assigned, so null is returned after logging.
                    return clienteLogPesq;

                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ClienteLog :" + clienteLog.keyToString() + " Já existe");
                return clienteLogPesq;

            }
            
        }

        public bool alterar( Model.ClienteLog clienteLog)
        {
            // A key that get cannot find returns false without trying update. An update that
            // throws also returns false.
            if (this.get(clienteLog.key()) != null)
            {
                try
                {
                    this.update(clienteLog);

                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);

                    return false;

                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ClienteLog :" + clienteLog.keyToString() + " Não Existe");
                return false;

            }
        }

        public bool deletar( Model.ClienteLog clienteLog)
        {
            try
            {
                // No existence check is made; a delete that throws is logged and reported as
                // false.
                this.delete(clienteLog);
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
