/*
 * Holds a tracker provider's id, description, dates and active flag, all declared private. Outside
 * this class only keyToString and key expose anything, returning id as text such as "Id 5, " or as
 * a one-element array.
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
        private int id { get; set; }
        private string descricao { get; set; }
        private DateTime dtInc { get; set; }
        private DateTime? dtAlt { get; set; }
        private int ativo { get; set; }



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
