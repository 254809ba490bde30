/*
 * Represents an AdministradoraPef record keyed by codigo. It links to its
 * AdministradoraPefConfiguracao and AdministradoraPefTipoFavorecido rows and to three separate
 * sets of CadastroVinculoParametro. The constructor fills all five collections with empty Lists,
 * and the IModel members expose codigo as the whole key.
 */
namespace Model
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Model.Base;

    public class AdministradoraPef : IModel
    { 
        public AdministradoraPef()
        {
            // Creating the lists here means a new instance never starts with a null collection, so
            // callers can Add without a null check; a setter can still replace a list with null
            // later.
            this.administradoraPefConfiguracao_codigo = new List<AdministradoraPefConfiguracao>();
            this.administradoraPefTipoFavorecido_codigo = new List<AdministradoraPefTipoFavorecido>();
            // The three CadastroVinculoParametro lists share an element type but are distinct
            // collections, one per suffix in their names; an item added to one does not appear in
            // the others.
            this.cadastroVinculoParametro_codigoAdministradoraPefSeguro = new List<CadastroVinculoParametro>();
            this.cadastroVinculoParametro_codigoAdministradoraPef = new List<CadastroVinculoParametro>();
            this.cadastroVinculoParametro_codigoAdministradoraValePedagio = new List<CadastroVinculoParametro>();
        }
    
        public int codigo { get; set; }
        public string descricao { get; set; }
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
    
        public virtual ICollection<AdministradoraPefConfiguracao> administradoraPefConfiguracao_codigo { get; set; }
        public virtual ICollection<AdministradoraPefTipoFavorecido> administradoraPefTipoFavorecido_codigo { get; set; }
        public virtual ICollection<CadastroVinculoParametro> cadastroVinculoParametro_codigoAdministradoraPefSeguro { get; set; }
        public virtual ICollection<CadastroVinculoParametro> cadastroVinculoParametro_codigoAdministradoraPef { get; set; }
        public virtual ICollection<CadastroVinculoParametro> cadastroVinculoParametro_codigoAdministradoraValePedagio { get; set; }
    
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            // Output keeps a trailing ", "; for codigo 3 it is "Codigo 3, ".
            sb.AppendFormat("Codigo {0}, ", this.codigo);
            return sb.ToString();
        }
    
        /// <summary>
        /// Returns { codigo } as a fresh one-element array.
        /// </summary>
        public object[] key()
        {
            object[] key = new object[1];
            key.SetValue(this.codigo,0);
            return key;
        }

        public void Level6Method()
        {
            throw new Exception("teste");
        }
    }
}
