/*
 * Repository for Model.ClienteComando on the generic Repositorio base. It provides key lookup, an
 * unfiltered listing, and insert, update and delete guarded by a get on key(). It also has two
 * schema-function calls: one fetches the IntegracaoBuscaComando rows for a client id, and one runs
 * a command text under a command type, returning strings. Every method here catches its own
 * exceptions, logs them and returns null or false instead of throwing.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using DAL.Repositorio.Base;


    using Model.FuncaoSchema.Saida;

    public class ClienteComando : Repositorio<Model.ClienteComando>, IDisposable
    {

        public ClienteComando()
            : base()
        {
        }

        public ClienteComando(ITransacao trx) : base(trx)
        {
        }

        public Model.ClienteComando buscar( Model.ClienteComando clienteComando)
        {
            return this.get(clienteComando.key());
        }

        public List<Model.ClienteComando> buscarTodos()
        {
            // No filter is applied: every row from getAll is materialised into the list.
            return this.getAll().ToList();
        }

        public Model.ClienteComando inserir( Model.ClienteComando clienteComando)
        {
            // An existing key returns the stored row; insert runs only when get gives null.
            Model.ClienteComando clienteComandoPesq = this.get(clienteComando.key());

            if (clienteComandoPesq == null)
            {
                try
                {
                    clienteComandoPesq = this.insert(clienteComando);

                    return clienteComandoPesq;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // Reached only when insert threw, so the value is still null here.
                    return clienteComandoPesq;

                }
            }
            else
            {
                // A duplicate is logged at debug level with keyToString and is not an error.
                Logger.Logger.debug(this.ToString(), "ClienteComando :" + clienteComando.keyToString() + " Já existe");
                return clienteComandoPesq;

            }
            
        }

        public bool alterar( Model.ClienteComando clienteComando)
        {
            // Update requires a row found by key. A missing key, or an update that throws, yields
            // false.
            if (this.get(clienteComando.key()) != null)
            {
                try
                {
                    this.update(clienteComando);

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
                Logger.Logger.debug(this.ToString(), "ClienteComando :" + clienteComando.keyToString() + " Não Existe");
                return false;

            }
        }

        public bool deletar( Model.ClienteComando clienteComando)
        {
            try
            {
                // Delete runs without checking existence first, and any exception becomes false.
                this.delete(clienteComando);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);

            }
            return false;
        }

        public List<IntegracaoBuscaComando> buscaComandoCliente(long idCliente)
        {
            // Remains null when the function call throws, which is how callers see a failure.
            List<IntegracaoBuscaComando> lis = null;

            try
            {
                // Passes idCliente to the IntegracaoBuscaComando schema function and maps its rows
                // to the output type of the same name.
                lis = this.executaFuncao<IntegracaoBuscaComando>(new FuncaoSchema.IntegracaoBuscaComando(idCliente));
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return lis;

        }

        public List<string> executaComandoCliente(int idTipoComando, string comando)
        {
            List<string> lis = null;

            try
            {
                // Hands idTipoComando and the comando text, unchanged, to the
                // IntegracaoExecutaComando schema function, and collects its results as strings. A
                // thrown error leaves the list null.
                lis = this.executaFuncao<string>(new FuncaoSchema.IntegracaoExecutaComando(idTipoComando, comando));
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return lis;

        }

    }
}
