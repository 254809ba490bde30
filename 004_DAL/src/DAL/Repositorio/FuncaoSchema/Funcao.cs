/*
 * Base for every function-call description here: subclasses fill nome and parametros, and the
 * constructor defaults tipoParametro to Normais.
 */
using System;

namespace DAL.Repositorio.FuncaoSchema
{
    public abstract class Funcao
    {
        public string nome { get; set; }
        public tipoParametro tipoParametro { get; set; }
        public string campoRetorno { get; set; }
        public Object[] parametros { get; set; }
        public Funcao()
        {
            // The property shares its type's name, so tipoParametro.Normais resolves to the enum
            // member, not to the property.
            tipoParametro = tipoParametro.Normais;
        }
    }
}
