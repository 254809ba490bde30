/*
 * Describes one field of an EdiTipoRegistro: layout values such as tamanho, posicaoInicial and
 * posicaoFinal, its tipoCampo, mascara, numeric precision and coluna. Its five-part key is grupo,
 * empresa, codigo, numeroCampo and sequencia_id. sequencia_id sits beside the sequencia object,
 * which refers to the owning EdiTipoRegistro. ImportacaoEdiCampoTabela rows point to a field
 * through their sequenciaCampo property, and the constructor starts that collection empty.
 */
using Model.Base;
using System;
using System.Collections.Generic;

namespace Model
{
    public class EdiTipoRegistroCampo : IModel
    {
        public EdiTipoRegistroCampo()
        {
            this.ediTipoRegistroCampoTabela_sequenciaCampo = new List<ImportacaoEdiCampoTabela>();
        }

        public int grupo { get; set; }
        public int empresa { get; set; }
        public int codigo { get; set; }
        public int numeroCampo { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public string descricao { get; set; }
        /// <summary>
        /// The three layout numbers are nullable, so a field may carry any of them as null.
        /// </summary>
        public Nullable<int> tamanho { get; set; }
        public Nullable<int> posicaoInicial { get; set; }
        public Nullable<int> posicaoFinal { get; set; }
        public string tipoCampo { get; set; }
        public Nullable<int> obrigatorio { get; set; }
        public string observacao { get; set; }
        public string coluna { get; set; }
        public string tipoCampoSqlOld { get; set; }
        public Nullable<int> tamanhoSql { get; set; }
        public Nullable<int> pRecisaoNumerica { get; set; }
        public Nullable<int> pRecisaoDecimal { get; set; }
        public int sequencia_id { get; set; }
        public string mascara { get; set; }
        public int tipoCampoSql { get; set; }
        public int identificadorRegistro { get; set; }
        public Nullable<int> tipoDecimal { get; set; }
        public Nullable<int> formatarDecimal { get; set; }
    
        public virtual EdiTipoRegistro sequencia { get; set; }
        public virtual ICollection<ImportacaoEdiCampoTabela> ediTipoRegistroCampoTabela_sequenciaCampo { get; set; }

        #region IModel Members

        /// <summary>
        /// Separates parts with ", " and ends without a trailing separator: Grupo 1, Empresa 2,
        /// Codigo 3, Numero Campo 4, Sequencia 5 gives "Grupo 1, Empresa 2, Codigo 3, Numero Campo
        /// 4, Sequencia 5".
        /// </summary>
        public string keyToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.AppendFormat("Grupo {0}, ", this.grupo);
            s.AppendFormat("Empresa {0}, ", this.empresa);
            s.AppendFormat("Codigo {0}, ", this.codigo);
            s.AppendFormat("Numero Campo {0}, ", this.numeroCampo);
            s.AppendFormat("Sequencia {0}", this.sequencia_id);
            return s.ToString();
        }

        public object[] key()
        {
            // Indexes 0 to 4 follow the same order as keyToString, with numeroCampo before
            // sequencia_id.
            object[] obj = new object[5];
            obj.SetValue(this.grupo, 0);
            obj.SetValue(this.empresa, 1);
            obj.SetValue(this.codigo, 2);
            obj.SetValue(this.numeroCampo, 3);
            obj.SetValue(this.sequencia_id, 4);
            return obj;
        }

        #endregion
    }
}
