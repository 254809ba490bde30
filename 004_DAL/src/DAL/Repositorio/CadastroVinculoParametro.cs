/*
 * Exposes Model.CadastroVinculoParametro through the generic Repositorio base with no extra
 * members, only a default constructor and one taking an ITransacao.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;

    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    public class CadastroVinculoParametro : Repositorio<Model.CadastroVinculoParametro>, IDisposable
    {

        public CadastroVinculoParametro()
            : base()
        {
        }

        public CadastroVinculoParametro(ITransacao trx) : base(trx)
        {
        }

    }
}
