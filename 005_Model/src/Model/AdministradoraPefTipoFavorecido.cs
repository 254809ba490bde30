/*
 * Describes one favorecido type of an AdministradoraPef, keyed by the owner's codigo_id together
 * with the tipoFavorecido string. It collects the AdministradoraPefConfiguracao rows that use it
 * in each of three roles, and the constructor starts all three collections empty.
 */
namespace Model
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Model.Base;

    public class AdministradoraPefTipoFavorecido : IModel
    { 
        public AdministradoraPefTipoFavorecido()
        {
            this.administradoraPefConfiguracao_tipoFavorecidoValePedagio = new List<AdministradoraPefConfiguracao>();
            this.administradoraPefConfiguracao_tipoFavorecidoAdiantamento = new List<AdministradoraPefConfiguracao>();
            this.administradoraPefConfiguracao_tipoFavorecidoSaldo = new List<AdministradoraPefConfiguracao>();
        }
    
        /// <summary>
        /// codigo_id alone does not identify a row: key() pairs it with tipoFavorecido, so one
        /// AdministradoraPef can have several types.
        /// </summary>
        public int codigo_id { get; set; }
        public string tipoFavorecido { get; set; }
        public string descricao { get; set; }
        public int codigoInterno { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
    
        public virtual AdministradoraPef codigo { get; set; }
        public virtual ICollection<AdministradoraPefConfiguracao> administradoraPefConfiguracao_tipoFavorecidoValePedagio { get; set; }
        public virtual ICollection<AdministradoraPefConfiguracao> administradoraPefConfiguracao_tipoFavorecidoAdiantamento { get; set; }
        public virtual ICollection<AdministradoraPefConfiguracao> administradoraPefConfiguracao_tipoFavorecidoSaldo { get; set; }
    
        /// <summary>
        /// For codigo_id 5 and tipoFavorecido "A" this returns "Codigo 5, Tipo Favorecido A, ". A
        /// null tipoFavorecido is formatted as an empty string.
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Codigo {0}, ", this.codigo_id);
            sb.AppendFormat("Tipo Favorecido {0}, ", this.tipoFavorecido);
            return sb.ToString();
        }
    
        public object[] key()
        {
            // Index 0 holds the boxed int and index 1 the string reference, which may be null.
            object[] key = new object[2];
            key.SetValue(this.codigo_id,0);
            key.SetValue(this.tipoFavorecido,1);
            return key;
        }
    }
}
