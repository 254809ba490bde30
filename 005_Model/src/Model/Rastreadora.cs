/*
 * Entity row with an integer id, a description, an inclusion timestamp, an optional alteration
 * timestamp and an integer active flag. key() returns the id as a one-element array, and
 * keyToString() formats the same id as text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class Rastreadora : Model.Base.IModel
    {
        public int id { get; set; }
        public string descricao { get; set; }
        public DateTime dtInc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int ativo { get; set; }



        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            // The trailing comma and space stay in the result, so id 5 gives "Id 5, ".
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
