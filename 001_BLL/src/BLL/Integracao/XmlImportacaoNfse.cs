/*
 * Inserts an XmlImportacaoNfse row and returns its id, and triggers the repository import of a
 * stored row by id.
 */
using System;
using Logger;
using Model.Integracao;

namespace BLL.Integracao
{
    public class XmlImportacaoNfse
    {
        public Int64 Insert(Model.Integracao.XmlImportacaoNfse xmlImportacaoNfse)
        {
            DAL.Repositorio.Integracao.XmlImportacaoNfse repositorio = new DAL.Repositorio.Integracao.XmlImportacaoNfse();

            // Only an id of zero is replaced by the repository's nextId. A nonzero id from the
            // caller is kept, and the return value is whichever id was inserted.
            if (xmlImportacaoNfse.id == 0)
            {
                xmlImportacaoNfse.id = NextId();
            }

            repositorio.inserir(xmlImportacaoNfse);

            return xmlImportacaoNfse.id;
        }

        private Int64 NextId()
        {
            return new DAL.Repositorio.Integracao.XmlImportacaoNfse().nextId();
        }

        public void ImportarXml(Int64 id)
        {
            new DAL.Repositorio.Integracao.XmlImportacaoNfse().ImportarXml(id);
        }
    }
}
