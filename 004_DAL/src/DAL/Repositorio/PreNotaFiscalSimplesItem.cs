/*
 * Repository for pre-note item rows with only the two base constructors; all data access comes
 * from the generic base repository.
 */
using DAL.Interface;
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Logger;
using Model;
using System;

namespace DAL.Repositorio
{
    public class PreNotaFiscalSimplesItem : Repositorio<Model.PreNotaFiscalSimplesItem>, IDisposable
    {
        public PreNotaFiscalSimplesItem() : base() { }

        public PreNotaFiscalSimplesItem(ITransacao trx) : base(trx) { }



    }
}
