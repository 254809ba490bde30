/*
 * Entity for a document type with a single int key, codigo, generated by the database. It also
 * holds description, fiscal-book identification, classification, audit and active fields. It is
 * referenced from eight collections: parameter and link records, manifests, and three separate
 * lists of LoteExportacaoEdiRegistro. key and keyToString both carry only codigo.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model
{

    public class TipoDocumento : Model.Base.IModel
    {

        public TipoDocumento()
        {
            // Each of the eight collections starts as its own empty list, so none is null on a new
            // object and no two share an instance.
            this.cadastroVinculoParametroTipoDocumento_tipoDocumento = new System.Collections.Generic.List<CadastroVinculoParametroTipoDocumento>();
            this.empresaParametro_tipoDocumento = new System.Collections.Generic.List<EmpresaParametro>();
            this.filialParametro_tipoDocumento = new System.Collections.Generic.List<FilialParametro>();
            this.loteExportacaoEdiRegistro_tipoDocumento1 = new System.Collections.Generic.List<LoteExportacaoEdiRegistro>();
            // The three LoteExportacaoEdiRegistro lists are separate collections of the same type;
            // adding to one does not touch the others.
            this.loteExportacaoEdiRegistro_tipoDocumento2 = new System.Collections.Generic.List<LoteExportacaoEdiRegistro>();
            this.loteExportacaoEdiRegistro_tipoDocumento3 = new System.Collections.Generic.List<LoteExportacaoEdiRegistro>();
            this.manifesto_tipoDocumento = new System.Collections.Generic.List<Manifesto>();
            this.unidadeParametro_tipoDocumento = new System.Collections.Generic.List<UnidadeParametro>();
        }


        /// <summary>
        /// Marks codigo as generated by the database on insert and as the sole key; Required cannot
        /// fail on an int.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity),Required(AllowEmptyStrings=true)]
        public int codigo {get; set;}

        /// <summary>
        /// Unlike the other strings here, descricao is Required. With AllowEmptyStrings=true, an
        /// empty string passes but null fails, and more than 50 characters fails.
        /// </summary>
        [Required(AllowEmptyStrings=true), StringLength(50, ErrorMessage="O tamanho do campo \"descricao \"\u00A0excedeu o tamanho máximo de 50 caracteres.")]
        public string descricao {get; set;}

        public Nullable<System.DateTime> dtinc {get; set;}

        public Nullable<System.DateTime> dtAlt {get; set;}

        public Nullable<int> classificacao {get; set;}

        [StringLength(10, ErrorMessage="O tamanho do campo \"identificacaoLivroFiscal \"\u00A0excedeu o tamanho máximo de 10 caracteres.")]
        public string identificacaoLivroFiscal {get; set;}

        public Nullable<int> ativoInativo {get; set;}

        public Nullable<System.DateTime> dtinativo {get; set;}
        public virtual System.Collections.Generic.ICollection<CadastroVinculoParametroTipoDocumento> cadastroVinculoParametroTipoDocumento_tipoDocumento { get; set; }
        public virtual System.Collections.Generic.ICollection<EmpresaParametro> empresaParametro_tipoDocumento { get; set; }
        public virtual System.Collections.Generic.ICollection<FilialParametro> filialParametro_tipoDocumento { get; set; }
        public virtual System.Collections.Generic.ICollection<LoteExportacaoEdiRegistro> loteExportacaoEdiRegistro_tipoDocumento1 { get; set; }
        public virtual System.Collections.Generic.ICollection<LoteExportacaoEdiRegistro> loteExportacaoEdiRegistro_tipoDocumento2 { get; set; }
        public virtual System.Collections.Generic.ICollection<LoteExportacaoEdiRegistro> loteExportacaoEdiRegistro_tipoDocumento3 { get; set; }
        public virtual System.Collections.Generic.ICollection<Manifesto> manifesto_tipoDocumento { get; set; }
        public virtual System.Collections.Generic.ICollection<UnidadeParametro> unidadeParametro_tipoDocumento { get; set; }

        public string keyToString()
        {
            StringBuilder strB = new System.Text.StringBuilder();
            strB.AppendFormat("codigo {0} ", this.codigo);
            return strB.ToString();
        }

        /// <summary>
        /// Returns a one-element array with the boxed codigo, e.g. [7]; keyToString gives "codigo 7
        /// " for the same object.
        /// </summary>
        public object[] key()
        {
            object[] objKey = new object[1];
            objKey.SetValue(this.codigo, 0);
            return objKey;
        }

    }
}
