/*
 * Fetches the configuration row of one company within a group.
 */
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema.Ixlanor;
using Logger;
using Model;

using System;
using System.Linq;

namespace DAL.Repositorio
{
    public class EmpresaConfiguracao : Repositorio<Model.EmpresaConfiguracao>, IDisposable
    {
        public EmpresaConfiguracao()
             : base()
        { }

        public EmpresaConfiguracao(ITransacao trx)
            : base(trx)
        { }

        /// <summary>
        /// Returns the first row matching grupo and empresa_id, or null when none exists; if
        /// several match, no order is imposed on which comes first.
        /// </summary>
        public Model.EmpresaConfiguracao select(int grupo, int empresa)

        {
            return getWhere(x => x.grupo == grupo && x.empresa_id == empresa).FirstOrDefault();
        }
    }
}
