/*
 * Repository for Model.EdiAutomatico on the generic Repositorio base with guarded insert, update
 * and delete. Insert and update first read by key() through get: an existing row blocks insert,
 * and a missing row blocks update. Every write logs its exception and returns null or false, so
 * callers learn of failure only through the result.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;
    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    public class EdiAutomatico : Repositorio<Model.EdiAutomatico>, IDisposable
    {

        public EdiAutomatico()
            : base()
        {
        }

        public EdiAutomatico(ITransacao trx) : base(trx)
        {
        }

        public Model.EdiAutomatico inserir( Model.EdiAutomatico ediAutomatico)
        {
            // The stored row is returned when the key exists, and insert runs only when get gives
            // null.
            Model.EdiAutomatico ediAutomaticoPesq = this.get(ediAutomatico.key());

            if (ediAutomaticoPesq == null)
            {
                try
                {
                    ediAutomaticoPesq = this.insert(ediAutomatico);

                    return ediAutomaticoPesq;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // Insert threw before the assignment, so this returns null after logging.
                    return ediAutomaticoPesq;

                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "EdiAutomatico :" + ediAutomatico.keyToString() + " Já existe");
                return ediAutomaticoPesq;

            }
            
        }

        public bool alterar( Model.EdiAutomatico ediAutomatico)
        {
            // A key that get cannot find returns false without calling update. An update that
            // throws is logged and also returns false.
            if (this.get(ediAutomatico.key()) != null)
            {
                try
                {
                    this.update(ediAutomatico);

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
                Logger.Logger.debug(this.ToString(), "EdiAutomatico :" + ediAutomatico.keyToString() + " Não Existe");
                return false;

            }
        }

        public bool deletar( Model.EdiAutomatico ediAutomatico)
        {
            try
            {
                // There is no existence check before delete; an exception is logged and turned
                // into false.
                this.delete(ediAutomatico);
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
