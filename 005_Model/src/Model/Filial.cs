/*
 * Holds one branch row keyed by the triple grupo, empresa_id and codigo, along with its address,
 * registration and status fields, a reference to its Empresa and two child collections. The
 * constructor gives both collections empty lists. keyToString and key expose the same three key
 * values, one as text for messages and one as an ordered object array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class Filial : Model.Base.IModel
    {
        /// <summary>
        /// Starting the collections as empty lists lets callers add Unidade or FilialParametro
        /// items to a new instance without a null check. A setter can still replace them later.
        /// </summary>
        public Filial() {
            this.unidade_filial = new List<Unidade>();
            this.filialParametro_filial = new List<FilialParametro>();
        }



        public int grupo { get; set; }
        public int empresa_id { get; set; }
        public int codigo { get; set; }
        public int? digitoCnpj { get; set; }
        public string apelido { get; set; }
        public int? ativoInativo { get; set; }
        public int? cep { get; set; }
        public string pais { get; set; }
        public string uf { get; set; }
        public string cidade_id { get; set; }
        public string endereco { get; set; }
        public int? numero { get; set; }
        public string complemento { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public string inscricaoEstadual { get; set; }
        public string bairro { get; set; }
        public string cnpj { get; set; }
        public string contato { get; set; }
        public int matriz { get; set; }
        public string inscricaoMunicipal { get; set; }
        public string numeroRntrc_id { get; set; }
        public DateTime? dtinativo { get; set; }
        public string senhaTotem { get; set; }

        public virtual Empresa empresa { get; set; }
        public virtual ICollection<Unidade> unidade_filial { get; set; }
        public virtual ICollection<FilialParametro> filialParametro_filial { get; set; }



        /// <summary>
        /// Builds labelled text of the key, and each part ends with ", ". For grupo 1, empresa_id 2
        /// and codigo 3 the result is "Grupo 1, Empresa 2, Codigo 3, ".
        /// </summary>
        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            keyString.AppendFormat("Grupo {0}, ", grupo);
            keyString.AppendFormat("Empresa {0}, ", empresa_id);
            keyString.AppendFormat("Codigo {0}, ", codigo);
            return keyString.ToString();
        }

        /// <summary>
        /// Returns the key values boxed in a fixed order: index 0 is grupo, 1 is empresa_id and 2
        /// is codigo. Callers that match by position depend on that order.
        /// </summary>
        public object[] key()
        {
            object[] key = new object[3];
            key.SetValue(grupo, 0);
            key.SetValue(empresa_id, 1);
            key.SetValue(codigo, 2);
            
            return key;
        }




    }
}
