/*
 * Passes a group, company and EDI code to the repository to load configured record layouts,
 * without a transaction.
 */
using DAL;
using System.Collections.Generic;

namespace BLL
{
    public class EdiTipoRegistro
    {
        public List<Model.EdiTipoRegistro> registroEdi(int grupo, int empresa, int codigo)
        {
            var teste = new DAL.Repositorio.EdiTipoRegistro();

            return teste.registroEdi(grupo, empresa, codigo);
        }
    }
}
