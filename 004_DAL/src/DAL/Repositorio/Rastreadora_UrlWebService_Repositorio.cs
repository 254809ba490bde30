/*
 * Fetches the Rastreadora_UrlWebService row for an idrastreadora.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DAL.Repositorio
{
    public class Rastreadora_UrlWebService : Base.Repositorio<Model.Rastreadora_UrlWebService>, IDisposable
    {
        public Rastreadora_UrlWebService() : base() { }
        public Rastreadora_UrlWebService(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Filters on idrastreadora alone, so when several rows share it only the first one
        /// getWhere returns is used. No match gives the default value.
        /// </summary>
        public Model.Rastreadora_UrlWebService select(int pIdRastreadora)
        {
            return getWhere(x => x.idrastreadora == pIdRastreadora).FirstOrDefault();
        }
    }
}
