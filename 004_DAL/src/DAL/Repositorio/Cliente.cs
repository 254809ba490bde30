/*
 * Repository for Model.Cliente on the generic Repositorio base. It offers key lookup, a listing
 * limited to rows with ativoInativo 1, and guarded insert, update and delete. The writes consult
 * get by key() first and turn failures into logged null or false results. buscaLog reads
 * InformacoesServicoLog rows through a schema function, given the id passed as ultimoIdBuscado.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using DAL.Repositorio.Base;


    using Model;
    using Model.FuncaoSchema.Saida;

    public class Cliente : Repositorio<Model.Cliente>, IDisposable
    {

        public Cliente()
            : base()
        {
        }

        public Cliente(ITransacao trx) : base(trx)
        {
        }

        public Model.Cliente buscar( Model.Cliente cliente)
        {
            return this.get(cliente.key());
        }

        public List<Model.Cliente> buscarTodos()
        {
            // Only rows whose ativoInativo equals 1 are returned; a row holding 0 or any other
            // value is left out.
            return this.getWhere(x => x.ativoInativo == 1).ToList();
        }

        public Model.Cliente inserir( Model.Cliente cliente)
        {
            // A found row is returned unchanged. Insert runs only on a null lookup, and if insert
            // throws, the method returns null after logging.
            Model.Cliente clientePesq = this.get(cliente.key());

            if (clientePesq == null)
            {
                try
                {
                    clientePesq = this.insert(cliente);

                    return clientePesq;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return clientePesq;

                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Cliente :" + cliente.keyToString() + " Já existe");
                return clientePesq;

            }
            
        }

        public bool alterar( Model.Cliente cliente)
        {
            // Returns false both for a key that get cannot find and for an update that throws; the
            // two cases differ only in what is logged.
            if (this.get(cliente.key()) != null)
            {
                try
                {
                    this.update(cliente);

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
                Logger.Logger.debug(this.ToString(), "Cliente :" + cliente.keyToString() + " Não Existe");
                return false;

            }
        }

        public bool deletar( Model.Cliente cliente)
        {
            try
            {
                // delete is attempted without a prior lookup, and its exceptions are turned into
                // false.
                this.delete(cliente);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);

            }
            return false;
        }

        public List<InformacoesServicoLog> buscaLog(long ultimoIdBuscado)
        {
            // Stays null if executaFuncao throws, so a null return marks a failed call that has
            // already been logged.
            List<InformacoesServicoLog> lis = null;

            try
            {
                lis = this.executaFuncao<InformacoesServicoLog>(new FuncaoSchema.InformacoesServicoLog(ultimoIdBuscado));
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return lis;

        }
    }
}
