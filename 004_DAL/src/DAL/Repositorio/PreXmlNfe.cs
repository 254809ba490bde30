/*
 * Keeps pre-import NF-e XML rows, checking by key before inserting or updating so both operations
 * are driven by whether the row already exists. inserir returns the stored row, either the
 * existing one or the newly inserted one, and returns null only when the insert fails. alterar and
 * deletar report success as a bool and log failures instead of throwing, while sequence rethrows,
 * so a failure to get a new id reaches the caller.
 */
using DAL.Interface;
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Logger;
using Model.ImportacaoModelo;
using System;
using System.Linq;

namespace DAL.Repositorio
{
    public class PreXmlNfe : Repositorio<Model.ImportacaoModelo.PreXmlNfe>, IDisposable
    {

        public PreXmlNfe() : base()
        { }

        public PreXmlNfe(ITransacao trx) : base(trx)
        { }

        /// <summary>
        /// When a row with the same key exists it is returned unchanged and the given object is not
        /// written, so repeated imports stay idempotent.
        /// </summary>
        public Model.ImportacaoModelo.PreXmlNfe inserir(Model.ImportacaoModelo.PreXmlNfe preXmlNfe)
        {

            Model.ImportacaoModelo.PreXmlNfe preXmlNfeget = get(preXmlNfe.key());

            if (preXmlNfeget == null)
            {
                try
                {

                    preXmlNfeget = insert(preXmlNfe);

                    return preXmlNfeget;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(ToString(), ex);
                    // preXmlNfeget is still null here, so a failed insert returns null.
                    return preXmlNfeget;
                }
            }
            else
            {
                Logger.Logger.debug(ToString(), "PreXmlNfe :" + preXmlNfe.keyToString() + " Já existe");
                return preXmlNfeget;

            }


        }

        /// <summary>
        /// Returns true only when a row with the key exists and the update succeeds; a missing row
        /// is logged at debug level and returns false.
        /// </summary>
        public bool alterar(Model.ImportacaoModelo.PreXmlNfe preXmlNfe)
        {

            if (get(preXmlNfe.key()) != null)
            {
                try
                {
                    update(preXmlNfe);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(ToString(), ex);
                    return false;
                }
            }
            else
            {
                Logger.Logger.debug(ToString(), "PreXmlNfe :" + preXmlNfe.keyToString() + " Não Existe");
                return false;
            }
        }

        /// <summary>
        /// No existence check is made; any exception from delete is logged and reported as false.
        /// </summary>
        public bool deletar(Model.ImportacaoModelo.PreXmlNfe preXmlNfe)
        {
            try
            {
                delete(preXmlNfe);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
            }
            return false;
        }

        public int sequence()
        {
            int seq = 0;
            try
            {
                seq = executaFuncao<int>(new Sequence("prexmlnfe")).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
                // Only the message is kept, so the original exception type and stack trace do not
                // reach the caller.
                throw new Exception(ex.Message);
            }
            return seq;
        }

    }
}
