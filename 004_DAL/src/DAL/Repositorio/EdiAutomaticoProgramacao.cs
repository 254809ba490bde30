/*
 * Repository for Model.EdiAutomaticoProgramacao on the generic Repositorio base with guarded
 * insert, update and delete. Insert and update look the record up by key() through get before
 * writing, so a duplicate is never inserted and a missing row is never updated. All three catch
 * exceptions, log them and signal failure through null or false.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;
    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    public class EdiAutomaticoProgramacao : Repositorio<Model.EdiAutomaticoProgramacao>, IDisposable
    {

        public EdiAutomaticoProgramacao()
            : base()
        {
        }

        public EdiAutomaticoProgramacao(ITransacao trx) : base(trx)
        {
        }


        public Model.EdiAutomaticoProgramacao inserir( Model.EdiAutomaticoProgramacao ediAutomaticoProgramacao)
        {
            // The lookup decides the branch: a stored row is returned, and only a null result
            // leads to insert.
            Model.EdiAutomaticoProgramacao ediAutomaticoProgramacaoPesq = this.get(ediAutomaticoProgramacao.key());

            if (ediAutomaticoProgramacaoPesq == null)
            {
                try
                {
                    ediAutomaticoProgramacaoPesq = this.insert(ediAutomaticoProgramacao);

                    return ediAutomaticoProgramacaoPesq;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // Insert threw before assigning, so this is null when returned.
                    return ediAutomaticoProgramacaoPesq;

                }
            }
            else
            {
                // A duplicate is logged at debug level with keyToString, and the existing row is
                // returned rather than the argument.
                Logger.Logger.debug(this.ToString(), "EdiAutomaticoProgramacao :" + ediAutomaticoProgramacao.keyToString() + " Já existe");
                return ediAutomaticoProgramacaoPesq;

            }
            
        }

        public bool alterar( Model.EdiAutomaticoProgramacao ediAutomaticoProgramacao)
        {
            // A key that get cannot find gives false without calling update. An update that throws
            // is logged and gives false.
            if (this.get(ediAutomaticoProgramacao.key()) != null)
            {
                try
                {
                    this.update(ediAutomaticoProgramacao);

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
                Logger.Logger.debug(this.ToString(), "EdiAutomaticoProgramacao :" + ediAutomaticoProgramacao.keyToString() + " Não Existe");
                return false;

            }
        }

        public bool deletar( Model.EdiAutomaticoProgramacao ediAutomaticoProgramacao)
        {
            try
            {
                // No lookup comes before delete; any exception becomes false after logging.
                this.delete(ediAutomaticoProgramacao);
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
