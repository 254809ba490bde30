/*
 * Exposes Model.ContaApagarComposicao through the generic Repositorio base, adding nothing beyond
 * its two constructors.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;

    using DAL.Repositorio.Base;


    public class ContaApagarComposicao : Repositorio<Model.ContaApagarComposicao>, IDisposable
    {

        public ContaApagarComposicao()
            : base()
        {
        }

        public ContaApagarComposicao(ITransacao trx) : base(trx)
        {
        }

    }
}
