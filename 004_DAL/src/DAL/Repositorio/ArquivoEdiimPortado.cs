/*
 * Wraps the generic Repositorio base for Model.ArquivoEdiimPortado records, adding key lookup, a
 * full listing, guarded insert, update and delete, and a sequence fetch. Each write except deletar
 * first reads by key() through get, so inserir skips existing rows and alterar skips missing ones.
 * Failures in the write methods are logged through Logger and returned as null or false. sequence
 * is the one method that throws. The ITransacao constructor hands that object to the base; the
 * other uses the base default.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    using Model;

    public class ArquivoEdiimPortado : Repositorio<Model.ArquivoEdiimPortado>, IDisposable
    {

        public ArquivoEdiimPortado()
            : base()
        {
        }

        public ArquivoEdiimPortado(ITransacao trx) : base(trx)
        {
        }

        public Model.ArquivoEdiimPortado buscar( Model.ArquivoEdiimPortado arquivoEdiimPortado)
        {
            return this.get(arquivoEdiimPortado.key());
        }

        public List<Model.ArquivoEdiimPortado> buscarTodos()
        {
            return this.getAll().ToList();
        }

        public Model.ArquivoEdiimPortado inserir( Model.ArquivoEdiimPortado arquivoEdiimPortado)
        {
            // The key lookup comes first, so an existing row is returned as it is and insert runs
            // only when get yields null.
            Model.ArquivoEdiimPortado arquivoEdiimPortadoPesq = this.get(arquivoEdiimPortado.key());

            if (arquivoEdiimPortadoPesq == null)
            {
                try
                {
                    arquivoEdiimPortadoPesq = this.insert(arquivoEdiimPortado);

                    return arquivoEdiimPortadoPesq;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // When insert throws, the assignment above never completes, so this returns
                    // null after the error is logged.
                    return arquivoEdiimPortadoPesq;

                }
            }
            else
            {
                // A duplicate key is not treated as an error: it is logged at debug level and the
                // stored row, not the argument, is returned.
                Logger.Logger.debug(this.ToString(), "ArquivoEdiimPortado :" + arquivoEdiimPortado.keyToString() + " Já existe");
                return arquivoEdiimPortadoPesq;

            }
            
        }

        public bool alterar( Model.ArquivoEdiimPortado arquivoEdiimPortado)
        {
            // Update runs only for a key that get can find. A missing key gives false without
            // calling update, and an update that throws gives false after logging; the two cases
            // differ only in the log message.
            if (this.get(arquivoEdiimPortado.key()) != null)
            {
                try
                {
                    this.update(arquivoEdiimPortado);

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
                Logger.Logger.debug(this.ToString(), "ArquivoEdiimPortado :" + arquivoEdiimPortado.keyToString() + " Não Existe");
                return false;

            }
        }

        public bool deletar( Model.ArquivoEdiimPortado arquivoEdiimPortado)
        {
            try
            {
                // No existence check comes before delete; any exception from it is logged and
                // reported as false.
                this.delete(arquivoEdiimPortado);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);

            }
            return false;
        }


        public long sequence()
        {
            // long.MinValue is only the starting value: every path either returns the fetched
            // number or throws.
            var sequence = long.MinValue;
            try
            { 
                // Runs the sequence named by the string through executaFuncao as int, then widens
                // it to long. An empty result yields 0 through FirstOrDefault.
                sequence = this.executaFuncao<int>(
                    new FuncaoSchema.Sequence("arquivoedi_importado")).FirstOrDefault();

                return sequence;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                // The error is logged, then raised again as a new Exception that carries only the
                // original message, so the caller still sees the failure.
                throw new Exception(ex.Message);
            }
        }

    }
}
