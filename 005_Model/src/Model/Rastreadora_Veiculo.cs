/*
 * Holds one vehicle record of a tracker provider, keyed by a long id. It carries the plain id
 * fields idrastcfg, idrastreadora, grupo and empresa, plus antenna number, description and
 * integration code. keyToString and key expose id alone.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class Rastreadora_Veiculo : Model.Base.IModel
    {
        public Rastreadora_Veiculo() { }



        public long id { get; set; }
        public long idrastcfg { get; set; }
        /// <summary>
        /// idrastcta is nullable and may be left null, unlike idrastcfg.
        /// </summary>
        public long? idrastcta { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int idrastreadora { get; set; }
        public string numeroantena { get; set; }
        public string descricao { get; set; }
        public string codigointegracao { get; set; }
        public DateTime dtinc { get; set; }
        public DateTime? dtalt { get; set; }



        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            keyString.AppendFormat("Id {0}, ", id);
            return keyString.ToString();
        }

        public object[] key()
        {
            object[] key = new object[1];
            key.SetValue(id, 0);
            
            return key;
        }




    }
}
