/*
 * Maps one row of tabelaXml, a named table entry whose only key is an int id, which both key and
 * keyToString read.
 */
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Model.Base;
using Model.Base.JsonConvert;
using Model.Enums;
using Model.DAO;
using System.Data.Entity.Infrastructure;
using Model.Helper;

namespace Model
{
    [Table("tabelaXml", "Tabela XML")]
    public class TabelaXml : Base.IModel
    {
        public TabelaXml()
        {

        }

        public int id { get; set; }
        public string nomeTabela { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int? usuario { get; set; }
        /// <summary>
        /// principal is a non-nullable int, so it reads 0 when unset.
        /// </summary>
        public int principal { get; set; }

        /// <summary>
        /// For id 5 this returns "id 5 ", with a lowercase label and a trailing space instead of
        /// the comma used elsewhere.
        /// </summary>
        public string keyToString()
        {
            System.Text.StringBuilder SBret = new System.Text.StringBuilder();
            SBret.AppendFormat("id {0} ", id);
            return SBret.ToString();
        }

        public object[] key()
        {
            object[] objRet = new object[1];
            objRet.SetValue(this.id, 0);
            return objRet;
        }
    }
}
