/*
 * Repository for Model.EdiAutomaticoProgramacaoParametro on the generic Repositorio base with
 * guarded insert, update and delete. Insert and update first fetch by key() through get: an
 * existing parameter blocks insert, and a missing one blocks update. Exceptions from the base
 * writes are logged and turned into null or false, so none of these methods throw for a failed
 * write.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;
    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    public class EdiAutomaticoProgramacaoParametro : Repositorio<Model.EdiAutomaticoProgramacaoParametro>, IDisposable
    {

        public EdiAutomaticoProgramacaoParametro()
            : base()
        {
        }

        public EdiAutomaticoProgramacaoParametro(ITransacao trx) : base(trx)
        {
        }

        public Model.EdiAutomaticoProgramacaoParametro inserir( Model.EdiAutomaticoProgramacaoParametro ediAutomaticoProgramacaoParametro)
        {
            // The existing row, if any, decides the outcome: it is returned as is, and insert runs
            // only when get yields null.
            Model.EdiAutomaticoProgramacaoParametro ediAutomaticoProgramacaoParametroPesq = this.get(ediAutomaticoProgramacaoParametro.key());

            if (ediAutomaticoProgramacaoParametroPesq == null)
            {
                try
                {
                    ediAutomaticoProgramacaoParametroPesq = this.insert(ediAutomaticoProgramacaoParametro);

                    return ediAutomaticoProgramacaoParametroPesq;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // Reached only when insert threw, so the value returned here is null.
                    return ediAutomaticoProgramacaoParametroPesq;

                }
            }
            else
            {
                // A duplicate key is logged at debug level rather than treated as an error.
                Logger.Logger.debug(this.ToString(), "EdiAutomaticoProgramacaoParametro :" + ediAutomaticoProgramacaoParametro.keyToString() + " Já existe");
                return ediAutomaticoProgramacaoParametroPesq;

            }
            
        }

        public bool alterar( Model.EdiAutomaticoProgramacaoParametro ediAutomaticoProgramacaoParametro)
        {
            // Update runs only when get finds the key. A missing key and an update that throws
            // both return false, differing only in the log entry.
            if (this.get(ediAutomaticoProgramacaoParametro.key()) != null)
            {
                try
                {
                    this.update(ediAutomaticoProgramacaoParametro);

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
                Logger.Logger.debug(this.ToString(), "EdiAutomaticoProgramacaoParametro :" + ediAutomaticoProgramacaoParametro.keyToString() + " Não Existe");
                return false;

            }
        }

        public bool deletar( Model.EdiAutomaticoProgramacaoParametro ediAutomaticoProgramacaoParametro)
        {
            try
            {
                // Delete runs without a prior existence check, and any exception is logged and
                // reported as false.
                this.delete(ediAutomaticoProgramacaoParametro);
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
