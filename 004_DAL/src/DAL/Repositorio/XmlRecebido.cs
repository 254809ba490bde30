/*
 * Repository for Model.XmlRecebido with key lookup, full listing and write methods that report
 * failure through their return value instead of throwing. Insert and update first check the key
 * through the inherited get. A duplicate insert returns the stored row and a failed insert returns
 * null. Update or delete failures become false after being logged.
 */
using DAL.Repositorio.Base;
using Logger;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Repositorio
{
    public class XmlRecebido : Repositorio<Model.XmlRecebido>, IDisposable
    {
        #region "Construtores"
        public XmlRecebido() : base()
        {
        }
        public XmlRecebido(ITransacao trx) : base(trx) 
        {
        }
        #endregion
        public Model.XmlRecebido buscar(Model.XmlRecebido xmlRecebido)
        {
            return get(xmlRecebido.key());
        }

        public List<Model.XmlRecebido> buscarTodos()
        {
            return getAll().ToList();
        }

        public Model.XmlRecebido inserir(Model.XmlRecebido xmlRecebido)
        {
            // Insert runs only when get finds nothing for the key. On an exception, the variable
            // was never assigned, so null comes back.
            Model.XmlRecebido xmlRecebidoAux = get(xmlRecebido.key());
            if (xmlRecebidoAux == null)
            {
                try
                {
                    xmlRecebidoAux = insert(xmlRecebido);
                    return xmlRecebidoAux;
                }
                catch(Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return xmlRecebidoAux;
                }
            }
            else 
            {
                Logger.Logger.debug(this.ToString(),"XmlRecebido :"+xmlRecebido.keyToString()+" Já existe");
                return xmlRecebidoAux;
            }
            
        }

        public Boolean alterar(Model.XmlRecebido xmlRecebido)
        {
            // False for both a missing key and a failing update.
            if (get(xmlRecebido.key()) != null)
            {
                try
                {
                    update(xmlRecebido);
                    return true;
                }
                catch (Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return false;
                }
            }
            else 
            {
                Logger.Logger.debug(this.ToString(), "XmlRecebido :" + xmlRecebido.keyToString() + " Não Existe");
                return false;
            }

        }

        public Boolean deletar(Model.XmlRecebido xmlRecebido)
        {
            // Delete is called without a prior get, so a missing row is not reported as false
            // unless delete itself throws.
            try
            {
                delete(xmlRecebido);
                return true;
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return false;
        }
    }
}
