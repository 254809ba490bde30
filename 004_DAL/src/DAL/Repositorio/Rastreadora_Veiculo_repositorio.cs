/*
 * Fetches a Rastreadora_Veiculo by idrastcfg, idrastcta and numeroantena.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DAL.Repositorio
{
    public class Rastreadora_Veiculo : Base.Repositorio<Model.Rastreadora_Veiculo>, IDisposable
    {
        public Rastreadora_Veiculo() : base() { }
        public Rastreadora_Veiculo(ITransacao trx) : base(trx) { }

        /// <summary>
        /// All three values must match, and pIdRastCta is a long while pIdRastCfg is an int. No
        /// match yields the default value.
        /// </summary>
        public Model.Rastreadora_Veiculo select(int pIdRastCfg, long pIdRastCta, string pNumeroAntena)
        {
            return getWhere(x => x.idrastcfg == pIdRastCfg && x.idrastcta == pIdRastCta && x.numeroantena == pNumeroAntena).FirstOrDefault();
        }
    }
}
