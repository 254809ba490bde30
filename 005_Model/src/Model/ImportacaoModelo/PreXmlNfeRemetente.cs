/*
 * Holds the address and registration fields of one party row linked to a PreXmlNfe, with the same
 * layout as PreXmlNfeDestinatario and a key made only of id.
 */
using Model.Base;
using System;
using System.Text;

namespace Model.ImportacaoModelo
{
    public class PreXmlNfeRemetente : IModel
    {
        public int id { get; set; }
        /// <summary>
        /// May be null, in which case no parent id is stored; idPreXmlNfe is the navigation for
        /// this value.
        /// </summary>
        public Nullable<int> idPreXmlNfe_id { get; set; }
        public string codigo { get; set; }
        public string nome { get; set; }
        public string nomeFantasia { get; set; }
        public string endereco { get; set; }
        public string numero { get; set; }
        public string bairro { get; set; }
        public Nullable<int> codigoMunicipio { get; set; }
        public string nomeMunicipio { get; set; }
        public string uf { get; set; }
        public string cep { get; set; }
        public Nullable<int> codigoPais { get; set; }
        public string nomePais { get; set; }
        public string telefone { get; set; }
        public string inscricaoEstadual { get; set; }
        public string inscricaoMunicipal { get; set; }
        public string cnae { get; set; }

        public virtual PreXmlNfe idPreXmlNfe { get; set; }

        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            // Gives "id 7 " for id 7, keeping the trailing space.
            sb.AppendFormat("id {0} ", id);
            return sb.ToString();
        }

        public object[] key()
        {
            // Returns { id } boxed in a one-element array, matching the single field that
            // keyToString prints.
            object[] obj = new object[1];
            obj.SetValue(id, 0);
            return obj;
        }
    }
}
