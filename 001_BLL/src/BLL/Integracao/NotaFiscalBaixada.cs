/*
 * Stores NotaFiscalBaixada rows and looks one up by access key, with each call creating its own
 * repository.
 */
using System.Linq;

using Logger;
using Model.Integracao;

namespace BLL.Integracao
{
    public class NotaFiscalBaixada
    {
        public void inserir(Model.Integracao.NotaFiscalBaixada notaFiscalBaixada)
        {
            new DAL.Repositorio.Integracao.NotaFiscalBaixada().inserir(notaFiscalBaixada);
        }

        public Model.Integracao.NotaFiscalBaixada buscarPorChave(string chaveAcesso)
        {
            DAL.Repositorio.Integracao.NotaFiscalBaixada repositorio = new DAL.Repositorio.Integracao.NotaFiscalBaixada();
            // chaveAcesso must match exactly. The first match is returned, or null when none
            // exists.
            return repositorio.getWhere(x => x.chaveAcesso == chaveAcesso).FirstOrDefault();
        }
    }
}
