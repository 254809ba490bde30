/*
 * Models one record type inside an EdiTipo. Its four-part key repeats the parent key as grupo,
 * empresa and codigo_id and adds sequencia. The codigo property holds the parent EdiTipo object
 * while codigo_id holds its number, so both describe the same parent. The constructor starts both
 * child collections empty; EdiTipoRegistroCampo and ImportacaoEdiQuebra each refer back here.
 */
using Model.Base;
using Model.Enums;
using System;
using System.Collections.Generic;

namespace Model
{
    public class EdiTipoRegistro : IModel
    {
        public EdiTipoRegistro()
        {
            this.ediTipoRegistroCampo_sequencia = new List<EdiTipoRegistroCampo>();
            this.ediTipoRegistroQuebra_ediTipoRegistro = new List<ImportacaoEdiQuebra>();
        }
    
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int codigo_id { get; set; }
        public string codigoRegistro { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public string descricao { get; set; }
        public int sequencia { get; set; }
        public string registroPai { get; set; }
        public TipoRegistro tipoRegistro { get; set; }
    
        public virtual EdiTipo codigo { get; set; }
        public virtual ICollection<EdiTipoRegistroCampo> ediTipoRegistroCampo_sequencia { get; set; }
        public virtual ICollection<ImportacaoEdiQuebra> ediTipoRegistroQuebra_ediTipoRegistro { get; set; }


        #region IModel Members

        public string keyToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.AppendFormat("grupo {0} ", this.grupo);
            s.AppendFormat("empresa {0} ", this.empresa);
            // The label says codigo but prints codigo_id, the parent's number, not the codigo
            // object.
            s.AppendFormat("codigo {0} ", this.codigo_id);
            s.AppendFormat("sequencia {0} ", this.sequencia);
            return s.ToString();
        }

        public object[] key()
        {
            // The order is grupo, empresa, codigo_id, sequencia; any caller reading the key by
            // position must follow it.
            object[] obj = new object[4];
            obj.SetValue(this.grupo, 0);
            obj.SetValue(this.empresa, 1);
            obj.SetValue(this.codigo_id, 2);
            obj.SetValue(this.sequencia, 3);
            return obj;
        }

        #endregion
    }
}
