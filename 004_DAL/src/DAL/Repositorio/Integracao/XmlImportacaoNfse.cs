/*
 * Repository for XmlImportacaoNfse records that adds two raw SQL operations to the usual CRUD.
 * nextId draws the next value from the integracao.xmlimportacaonfse_seq sequence, and ImportarXml
 * runs ixlanor.fnc_importaNFSeXml with an id, both through the Entity Framework context of trx.
 * Those two methods have no try/catch, so database errors reach the caller. inserir, alterar and
 * deletar log errors and return null or false.
 */
using Model.Integracao;
using System;
using System.Linq;
using Logger;
using DAL.Repositorio.Base;

namespace DAL.Repositorio.Integracao
{
    public class XmlImportacaoNfse : Repositorio<Model.Integracao.XmlImportacaoNfse>, IDisposable
    {

        public XmlImportacaoNfse()
            : base()
        {
        }
        public XmlImportacaoNfse(ITransacao trx)
            : base(trx)
        {
        }
        public Model.Integracao.XmlImportacaoNfse buscar(Model.Integracao.XmlImportacaoNfse xmlImportacaoNfse)
        {
            return this.get(xmlImportacaoNfse.key());
        }
        public long nextId()
        {
            // nextval advances the sequence on every call, even if the id is never used or the
            // transaction rolls back, so gaps in ids are expected.
            string queryInicial = "SELECT * FROM nextval('integracao.xmlimportacaonfse_seq') AS id";

            // FirstOrDefault yields 0 if the query returns no row.
            return trx.getContext().Database.SqlQuery<long>(queryInicial).FirstOrDefault();
        }
        public void ImportarXml(long id)
        {
            // The id is sent as the bound parameter @p0 rather than spliced into the SQL text, and
            // the function's result rows are discarded.
            trx.getContext().Database.ExecuteSqlCommand("SELECT * from ixlanor.fnc_importaNFSeXml(@p0)", id);
        }
        public Model.Integracao.XmlImportacaoNfse inserir(Model.Integracao.XmlImportacaoNfse xmlImportacaoNfse)
        {
            // The lookup by key happens before the try, so only insert failures are turned into
            // null.
            Model.Integracao.XmlImportacaoNfse existente = this.get(xmlImportacaoNfse.key());

            if (existente == null)
            {
                try
                {
                    existente = this.insert(xmlImportacaoNfse);
                    return existente;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return existente;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "XmlImportacaoNfse :" + xmlImportacaoNfse.keyToString() + " Já existe");
                return existente;
            }
        }
        public bool alterar(Model.Integracao.XmlImportacaoNfse xmlImportacaoNfse)
        {
            if (this.get(xmlImportacaoNfse.key()) != null)
            {
                try
                {
                    this.update(xmlImportacaoNfse);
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
                Logger.Logger.debug(this.ToString(), "XmlImportacaoNfse :" + xmlImportacaoNfse.keyToString() + " Não Existe");
                return false;
            }
        }
        public bool deletar(Model.Integracao.XmlImportacaoNfse xmlImportacaoNfse)
        {
            try
            {
                this.delete(xmlImportacaoNfse);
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
