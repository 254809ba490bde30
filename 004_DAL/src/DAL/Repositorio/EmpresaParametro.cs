/*
 * Repository for company parameters with only the inherited operations, created on its own or
 * inside an existing transaction.
 */
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema.Ixlanor;
using Logger;
using Model;

using System;

namespace DAL.Repositorio
{
    public class EmpresaParametro : Repositorio<Model.EmpresaParametro>, IDisposable
    {
        public EmpresaParametro()
             : base()
        { }

        public EmpresaParametro(ITransacao trx)
            : base(trx)
        { }

    }

}
