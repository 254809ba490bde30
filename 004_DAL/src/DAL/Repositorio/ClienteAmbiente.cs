/*
 * Repository for Model.ClienteAmbiente on the generic Repositorio base. It offers key lookup, a
 * listing of rows with ativoInativo 1, and guarded insert, update and delete, each checked against
 * get by key(). Update and delete failures are logged and returned as false. Insert failures are
 * logged and then rethrown.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    public class ClienteAmbiente : Repositorio<Model.ClienteAmbiente>, IDisposable
    {

        public ClienteAmbiente()
            : base()
        {
        }

        public ClienteAmbiente(ITransacao trx) : base(trx)
        {
        }

        public Model.ClienteAmbiente buscar( Model.ClienteAmbiente clienteAmbiente)
        {
            return this.get(clienteAmbiente.key());
        }

        public List<Model.ClienteAmbiente> buscarTodos()
        {
            // The same active filter as the client listing: only ativoInativo == 1 passes.
            return this.getWhere(x => x.ativoInativo == 1).ToList();
        }

        public Model.ClienteAmbiente inserir( Model.ClienteAmbiente clienteAmbiente)
        {
            // Returns the stored row when the key already exists, and runs insert only when get
            // gives null.
            Model.ClienteAmbiente clienteAmbientePesq = this.get(clienteAmbiente.key());

            if (clienteAmbientePesq == null)
            {
                try
                {
                    clienteAmbientePesq = this.insert(clienteAmbiente);

                    return clienteAmbientePesq;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);

                    // Insert failures here are logged and then rethrown, so callers must catch
                    // them. throw ex restarts the exception's stack trace at this method.
                    throw ex;

                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "ClienteAmbiente :" + clienteAmbiente.keyToString() + " Já existe");
                return clienteAmbientePesq;

            }
            
        }

        public bool alterar( Model.ClienteAmbiente clienteAmbiente)
        {
            // A missing key returns false without calling update, and an update that throws also
            // returns false after logging.
            if (this.get(clienteAmbiente.key()) != null)
            {
                try
                {
                    this.update(clienteAmbiente);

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
                Logger.Logger.debug(this.ToString(), "ClienteAmbiente :" + clienteAmbiente.keyToString() + " Não Existe");
                return false;

            }
        }

        public bool deletar( Model.ClienteAmbiente clienteAmbiente)
        {
            try
            {
                // There is no lookup before delete; an exception is logged and reported as false.
                this.delete(clienteAmbiente);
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
