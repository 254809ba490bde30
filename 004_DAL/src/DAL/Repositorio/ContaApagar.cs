/*
 * Exposes Model.ContaApagar through the generic Repositorio base with only a default constructor
 * and an ITransacao constructor.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;

    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    public class ContaApagar : Repositorio<Model.ContaApagar>, IDisposable
    {

        public ContaApagar()
            : base()
        {
        }

        public ContaApagar(ITransacao trx) : base(trx)
        {
        }

    }
}
