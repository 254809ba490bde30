/*
 * Hands an XmlIntegracao record to a new repository for insertion, with no checks of its own.
 */
using Model.Integracao;
using Model;
using Model.Enums.Integracao;
using Model.FuncaoSchema.Saida;

namespace BLL.Integracao
{
    public class XmlIntegracao
    {
        public void inserir(Model.Integracao.XmlIntegracao xmlIntegracao)
        {
            new DAL.Repositorio.Integracao.XmlIntegracao().inserir(xmlIntegracao);
        }
    }
}
