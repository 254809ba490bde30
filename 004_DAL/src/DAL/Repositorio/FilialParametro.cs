/*
 * Repository for Model.FilialParametro that adds nothing to the generic Repositorio base and can
 * be built with or without an ITransacao.
 */
using System;
using Logger;
using Model;
using DAL.Repositorio.BDSchemaFuncoes;
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Model.FuncaoRetornoSchema;

namespace DAL.Repositorio
{
    public class FilialParametro : Repositorio<Model.FilialParametro>, IDisposable
    {
        public FilialParametro()
        {
        }

        public FilialParametro(ITransacao trx)
            : base(trx)
        {
        }
    }
}
