/*
 * Finds the Rastreadora_Configuracao row matching grupo, empresa and idrastreadora.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DAL.Repositorio
{
    public class Rastreadora_Configuracao : Base.Repositorio<Model.Rastreadora_Configuracao>, IDisposable
    {
        public Rastreadora_Configuracao() : base() { }
        public Rastreadora_Configuracao(ITransacao trx) : base(trx) { }

        /// <summary>
        /// FirstOrDefault returns the first match in getWhere's order, or the default value when
        /// nothing matches, so callers must check before use.
        /// </summary>
        public Model.Rastreadora_Configuracao select(int pGrupo, int pEmpresa, int pIdRastreadora)
        {
             return getWhere(x => x.grupo == pGrupo && x.empresa == pEmpresa && x.idrastreadora == pIdRastreadora).FirstOrDefault();
        }
    }
}
