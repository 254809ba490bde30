using System;
using System.Collections.Generic;
using System.Text;
using Model.Base;

namespace Model
{
    /// <summary>
    /// Objeto de negócio que representa a tabela CENTROCUSTO.
    /// </summary>
    public class CentroCusto : IModel
    {

        ///<summary>
        /// Construtor.
        /// </summary> 
        public CentroCusto()
        {
            // Starting the collection as an empty list means a newly constructed CentroCusto never
            // has a null collection. Callers can add TipoVeiculoCentroCusto items straight away
            // without a null check. The public setter can still replace the list later, including
            // with null.
            tipoVeiculoCentroCusto_centroCusto = new List<TipoVeiculoCentroCusto>();
        }

        /// <summary>
        /// Propriedade correspondente ao campo GRUPO_ID.
        /// </summary>        
        public int grupo_id { get; set; }
        /// <summary>
        /// Propriedade correspondente ao campo CODIGO.
        /// </summary>        
        public int codigo { get; set; }
        /// <summary>
        /// Propriedade correspondente ao campo DESCRICAO.
        /// </summary>        
        public string descricao { get; set; }
        /// <summary>
        /// Propriedade correspondente ao campo ATIVOINATIVO.
        /// </summary>        
        public Nullable<int> ativoInativo { get; set; }
        /// <summary>
        /// Propriedade correspondente ao campo DTINC.
        /// </summary>        
        public Nullable<DateTime> dtinc { get; set; }
        /// <summary>
        /// Propriedade correspondente ao campo DTALT.
        /// </summary>        
        public Nullable<DateTime> dtAlt { get; set; }
        /// <summary>
        /// Propriedade correspondente ao campo DTINATIVO.
        /// </summary>        
        public Nullable<DateTime> dtinativo { get; set; }


        /// <summary>
        /// Holds the TipoVeiculoCentroCusto rows linked to this cost centre. It is declared as
        /// ICollection, so any collection type can be assigned. It starts as an empty List from the
        /// constructor.
        /// </summary>
        public virtual ICollection<TipoVeiculoCentroCusto> tipoVeiculoCentroCusto_centroCusto { get; set; }


        /// <summary>
        /// Método para impressão do objeto recuperado a partir do banco de dados.
        /// </summary>
        /// <returns>Retorna as informações a cerca do objeto.</returns>
        public string keyToString()
        {
            // Builds a readable label for the two-field key, in the same order as key(). For
            // example, grupo_id 3 and codigo 15 give "Grupo 3, Codigo 15, ", with a trailing
            // separator after the last field.
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("Grupo {0}, ", this.grupo_id);
            // Both fields are non-nullable ints, so neither segment can be empty. A zero prints as
            // "0".
            builder.AppendFormat("Codigo {0}, ", this.codigo);
            return builder.ToString();
        }

        /// <summary>
        /// Recupera a chave do objeto.
        /// </summary>
        /// <returns>Retorna objeto com a chave primária.</returns>
        public object[] key()
        {
            // The key has two elements: grupo_id at index 0 and codigo at index 1. This order must
            // stay in step with keyToString and with any code that reads the key by position.
            object[] keyList = new object[2];
            // The int values are boxed copies, so later changes to grupo_id or codigo do not
            // affect an array already returned.
            keyList.SetValue(this.grupo_id, 0);
            keyList.SetValue(this.codigo, 1);

            // A fresh array is returned on each call, so callers can change it freely.
            return keyList;
        }
    }
}
