/*
 * Repository for Model.XmlDocumentoEletronico records with key lookup, full listing, guarded
 * insert, update and delete, and a cancellation update addressed by access key. inserir fills a
 * zero sequencia through executaFuncao with a Sequence function object before it checks for an
 * existing row. The other writes read by key first and log errors rather than throw them.
 * CancelaXml, unlike alterar, skips the key check and does not catch errors from update.
 */
using DAL.Repositorio.Base;
using System;
using Logger;
using System.Collections.Generic;
using System.Linq;
using DAL.Repositorio.FuncaoSchema;

namespace DAL.Repositorio
{
    public class XmlDocumentoEletronico : Repositorio<Model.XmlDocumentoEletronico>, IDisposable
    {
        #region "Construtores"
        public XmlDocumentoEletronico() : base()
        {
        }
        public XmlDocumentoEletronico(ITransacao trx) : base(trx) 
        {
        }
        #endregion
        public Model.XmlDocumentoEletronico buscar(Model.XmlDocumentoEletronico xmlDocumentoEletronico)
        {
            return get(xmlDocumentoEletronico.key());
        }

        public List<Model.XmlDocumentoEletronico> buscarTodos()
        {
            return getAll().ToList();
        }

        public Model.XmlDocumentoEletronico inserir(Model.XmlDocumentoEletronico xmlDocumentoEletronico)
        {
            // A sequencia of 0 triggers drawing a new value. It is drawn before the key lookup, so
            // both the check and the insert see it. The caller's object keeps the new number even
            // if the insert later fails. If the function returns no rows, FirstOrDefault leaves
            // sequencia at 0.
            if (xmlDocumentoEletronico.sequencia == 0)
            {
                xmlDocumentoEletronico.sequencia = executaFuncao<int>(new Sequence("xmldocumentoeletronico", 1, 1, 1)).FirstOrDefault();
            }
            Model.XmlDocumentoEletronico xmlDocumentoEletronicoAux = get(xmlDocumentoEletronico.key());
            // A duplicate key returns the stored row, and a failed insert returns null because the
            // variable was never reassigned.
            if (xmlDocumentoEletronicoAux == null)
            {
                try
                {
                    xmlDocumentoEletronicoAux = insert(xmlDocumentoEletronico);
                    return xmlDocumentoEletronicoAux;
                }
                catch(Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    return xmlDocumentoEletronicoAux;
                }
            }
            else 
            {
                Logger.Logger.debug(this.ToString(),"XmlDocumentoEletronico :"+ xmlDocumentoEletronico.keyToString() +" Já existe");
                return xmlDocumentoEletronicoAux;
            }
            
        }

        public Boolean alterar(Model.XmlDocumentoEletronico xmlDocumentoEletronico)
        {
            // Returns false for a missing key or a failing update; the two are logged at different
            // levels.
            if (get(xmlDocumentoEletronico.key()) != null)
            {
                try
                {
                    update(xmlDocumentoEletronico);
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
                Logger.Logger.debug(this.ToString(), "XmlDocumentoEletronico :" + xmlDocumentoEletronico.keyToString() + " Não Existe");
                return false;
            }

        }

        public Boolean deletar(Model.XmlDocumentoEletronico xmlDocumentoEletronico)
        {
            try
            {
                delete(xmlDocumentoEletronico);
                return true;
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
            return false;
        }

        /// <summary>
        /// Expects a record with this ChaveAcesso and takes the first match. It stamps dtAlt with
        /// the current time, stores the cancellation date, protocol and reason, sets
        /// cancelarDocumentoIdee to 1 and saves through update. Exceptions from update are not
        /// caught here, so they reach the caller.
        /// </summary>
        public void CancelaXml(string chaveAcesso, DateTime? dataCancelamento, long? numeroProtocoloCancelamento,
            string motivoCancelamento)
        {
            var xml = getWhere(x => x.ChaveAcesso == chaveAcesso).FirstOrDefault();
            xml.dtAlt = DateTime.Now;
            xml.dtCancelamento = dataCancelamento;
            xml.numeroProtocoloCancelamento = numeroProtocoloCancelamento;
            xml.motivoCancelamento = motivoCancelamento;
            xml.cancelarDocumentoIdee = 1;
            this.update(xml);
        }
    }
}
