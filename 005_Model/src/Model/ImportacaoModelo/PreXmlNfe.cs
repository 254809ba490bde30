/*
 * Root of an imported NF-e XML, split into seven child collections: destinatario, ide, informacoes
 * adicionais, remetente, total, transportadora and veiculo. Children such as PreXmlNfeIde and
 * PreXmlNfeTotal point back through idPreXmlNfe_id and an idPreXmlNfe navigation. The identity is
 * an int id, not a long as in the PreDoccob types.
 */
using Model.Base;
using System;
using System.Collections.Generic;
using System.Text;

namespace Model.ImportacaoModelo
{
    public class PreXmlNfe:IModel
    {

        public PreXmlNfe()
        {
            // All seven collections are created empty, so code can add to any of them, or
            // enumerate one that has no rows, without a null check.
            this.preXmlNfeDestinatario = new List<PreXmlNfeDestinatario>();
            this.preXmlNfeIde = new List<PreXmlNfeIde>();
            this.preXmlNfeInformacoesAdicionais = new List<PreXmlNfeInformacoesAdicionais>();
            this.preXmlNfeRemetente = new List<PreXmlNfeRemetente>();
            this.preXmlNfeTotal = new List<PreXmlNfeTotal>();
            this.preXmlNfeTransportadora = new List<PreXmlNfeTransportadora>();
            this.preXmlNfeVeiculo = new List<PreXmlNfeVeiculo>();
        }

    
        public int id { get; set; }
        public int codigoEdiTipo { get; set; }
        public System.DateTime dtinc { get; set; }
        /// <summary>
        /// dtAlt is non-nullable here, unlike in PreDoccob, so an unset value is DateTime.MinValue
        /// rather than null.
        /// </summary>
        public System.DateTime dtAlt { get; set; }
        public Nullable<int> usuarioAlteracao { get; set; }
    
        public virtual ICollection<PreXmlNfeDestinatario> preXmlNfeDestinatario { get; set; }
        public virtual ICollection<PreXmlNfeIde> preXmlNfeIde { get; set; }
        public virtual ICollection<PreXmlNfeInformacoesAdicionais> preXmlNfeInformacoesAdicionais { get; set; }
        public virtual ICollection<PreXmlNfeRemetente> preXmlNfeRemetente { get; set; }
        public virtual ICollection<PreXmlNfeTotal> preXmlNfeTotal { get; set; }
        public virtual ICollection<PreXmlNfeTransportadora> preXmlNfeTransportadora { get; set; }
        public virtual ICollection<PreXmlNfeVeiculo> preXmlNfeVeiculo { get; set; }

        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            // For id 3, this yields "id 3 " with a trailing space.
            sb.AppendFormat("id {0} ", id);
            return sb.ToString();
        }

        public object[] key()
        {
            object[] obj = new object[1];
            obj.SetValue(id, 0);
            return obj;
        }
    }
}
