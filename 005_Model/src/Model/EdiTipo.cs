/*
 * Describes one EdiTipo record for a grupo and empresa, with its scalar settings and six
 * collections of related records, and exposes its three-part key through key and keyToString. The
 * constructor fills every collection with an empty list, so code that adds to a new instance needs
 * no null check. EdiTipoRegistro points back here through its codigo property and repeats grupo,
 * empresa and codigo_id as the first three parts of its own key.
 */
using Model.Base;
using System;
using System.Collections.Generic;

namespace Model
{
    public class EdiTipo : IModel
    {
        public EdiTipo()
        {
            // Four of the six collections share the element type
            // CadastroVinculoParametroTipoDocumento and differ only by suffix, so each one needs
            // its own list here.
            this.cadastroVinculoParametroTipoDocumento_padraoEdiCobrancaProcessar = new List<CadastroVinculoParametroTipoDocumento>();
            this.cadastroVinculoParametroTipoDocumento_padraoEdiGerarDocumento = new List<CadastroVinculoParametroTipoDocumento>();
            this.cadastroVinculoParametroTipoDocumento_padraoEdiOcorrenciaProcessar = new List<CadastroVinculoParametroTipoDocumento>();
            this.cadastroVinculoParametroTipoDocumento_padraoEDiRetornoCliente = new List<CadastroVinculoParametroTipoDocumento>();
            this.ediTipoRegistro_codigo = new List<EdiTipoRegistro>();
            this.empresaParametro_padraoEdiProcessar = new List<EmpresaParametro>();
        }

        public int grupo { get; set; }
        public int empresa { get; set; }
        public int codigo { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public string tipo { get; set; }
        public string descricao { get; set; }
        public string versao { get; set; }
        public Nullable<System.DateTime> dtVersao { get; set; }
        public string observacao { get; set; }
        public Nullable<int> ativoInativo { get; set; }
        public string nomeFuncaoConverter { get; set; }
        public int numeroEnderecoCampoSeparado { get; set; }
        public Nullable<int> estruturaDados { get; set; }
        public Nullable<int> removercabecalho { get; set; }
        public string delimitadorValores { get; set; }
        /// <summary>
        /// Unlike the nullable estruturaDados, arquivoEstruturado is a plain int, so a new instance
        /// starts at 0 rather than null.
        /// </summary>
        public int arquivoEstruturado { get; set; }
        public Nullable<System.DateTime> dtinativo { get; set; }
        public Nullable<int> sequenciaEdiExportacao { get; set; }
    
        public virtual ICollection<CadastroVinculoParametroTipoDocumento> cadastroVinculoParametroTipoDocumento_padraoEdiCobrancaProcessar { get; set; }
        public virtual ICollection<CadastroVinculoParametroTipoDocumento> cadastroVinculoParametroTipoDocumento_padraoEdiGerarDocumento { get; set; }
        public virtual ICollection<CadastroVinculoParametroTipoDocumento> cadastroVinculoParametroTipoDocumento_padraoEdiOcorrenciaProcessar { get; set; }
        public virtual ICollection<CadastroVinculoParametroTipoDocumento> cadastroVinculoParametroTipoDocumento_padraoEDiRetornoCliente { get; set; }
        public virtual ICollection<EdiTipoRegistro> ediTipoRegistro_codigo { get; set; }
        public virtual ICollection<EmpresaParametro> empresaParametro_padraoEdiProcessar { get; set; }


        #region IModel Members

        /// <summary>
        /// Builds a label from the three key parts in key order, each followed by a space: grupo 1,
        /// empresa 2, codigo 3 gives "grupo 1 empresa 2 codigo 3 " with a trailing space.
        /// </summary>
        public string keyToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.AppendFormat("grupo {0} ", this.grupo);
            s.AppendFormat("empresa {0} ", this.empresa);
            s.AppendFormat("codigo {0} ", this.codigo);
            return s.ToString();
        }

        /// <summary>
        /// Returns grupo, empresa and codigo at indexes 0 to 2, the order keyToString prints them
        /// in, with each int boxed into the object array.
        /// </summary>
        public object[] key()
        {
            object[] obj = new object[3];
            obj.SetValue(this.grupo, 0);
            obj.SetValue(this.empresa, 1);
            obj.SetValue(this.codigo, 2);
            return obj;
        }

        #endregion
    }
}
