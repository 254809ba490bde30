/*
 * Repository for Model.ClienteServico on the generic Repositorio base, providing key lookup, an
 * unfiltered listing, and insert, update and delete guarded by a get on key().
 * buscaInformacoesServico calls the InformacoesServico schema function with no arguments and maps
 * its rows to the output type of that name. Exceptions in every method are logged, and the result
 * is null or false.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using DAL.Repositorio.Base;


    using Model.FuncaoSchema.Saida;

    public class ClienteServico : Repositorio<Model.ClienteServico>, IDisposable
    {

        public ClienteServico()
            : base()
        {
        }

        public ClienteServico(ITransacao trx) : base(trx)
        {
        }

        public Model.ClienteServico buscar( Model.ClienteServico clienteServico)
        {
            return this.get(clienteServico.key());
        }

        public List<Model.ClienteServico> buscarTodos()
        {
            // No filter: every row returned by getAll is copied into the list.
            return this.getAll().ToList();
        }

        public Model.ClienteServico inserir( Model.ClienteServico clienteServico)
        {
            // A found row is returned untouched; insert happens only after a null lookup.
            Model.ClienteServico clienteServicoPesq = this.get(clienteServico.key());

            if (clienteServicoPesq == null)
            {
                try
                {
                    clienteServicoPesq = this.insert(clienteServico);

                    return clienteServicoPesq;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // Insert threw before assigning, so this returns null once the error is
                    // logged.
                    return clienteServicoPesq;

                }
            }
            else
            {
                // An existing key is logged at debug level and the stored row is handed back
                // instead of the argument.
                Logger.Logger.debug(this.ToString(), "ClienteServico :" + clienteServico.keyToString() + " Já existe");
                return clienteServicoPesq;

            }
            
        }

        public bool alterar( Model.ClienteServico clienteServico)
        {
            // Update runs only for a key that get finds. A missing key or a failed update gives
            // false.
            if (this.get(clienteServico.key()) != null)
            {
                try
                {
                    this.update(clienteServico);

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
                Logger.Logger.debug(this.ToString(), "ClienteServico :" + clienteServico.keyToString() + " Não Existe");
                return false;

            }
        }

        public bool deletar( Model.ClienteServico clienteServico)
        {
            try
            {
                // Delete is not preceded by a lookup, and a thrown exception becomes false.
                this.delete(clienteServico);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);

            }
            return false;
        }

        public List<InformacoesServico> buscaInformacoesServico()
        {
            // Left null when the schema call throws, so a null result means the call failed and
            // was logged.
            List<InformacoesServico> lis = null;

            try
            {
                lis = this.executaFuncao<InformacoesServico>(new FuncaoSchema.InformacoesServico());
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return lis;

        }
    }
}
