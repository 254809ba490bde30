/*
 * Exposes Model.CadastroVinculoParametroTipoDocumento through the generic Repositorio base with no
 * members of its own beyond a default constructor and an ITransacao constructor.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;

    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    public class CadastroVinculoParametroTipoDocumento : Repositorio<Model.CadastroVinculoParametroTipoDocumento>, IDisposable
    {

        public CadastroVinculoParametroTipoDocumento()
            : base()
        {
        }

        public CadastroVinculoParametroTipoDocumento(ITransacao trx) : base(trx)
        {
        }

    }
}
