/*
 * Fetches a Rastreadora_Conta by idrastcfg and codigoconta.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DAL.Repositorio
{
    public class Rastreadora_Conta : Base.Repositorio<Model.Rastreadora_Conta>, IDisposable
    {
        public Rastreadora_Conta() : base() { }
        public Rastreadora_Conta(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Gives the first matching row, or the default value when no row has both values.
        /// </summary>
        public Model.Rastreadora_Conta select(int pIdRastCfg, string pCodigoConta)
        {
            return getWhere(x => x.idrastcfg == pIdRastCfg && x.codigoconta == pCodigoConta).FirstOrDefault();
        }
    }
}
