/*
 * Maps one row of impr_nf_simples_erro, a message recorded against an import, keyed by its own int
 * id. The four-argument constructor fills every column except id and stamps dtinc with the local
 * clock. The empty constructor leaves all columns at their defaults.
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
    [Table("impr_nf_simples_erro", "Erros de Importação da Nota Fiscal Simples")]
    public class PreNotaFiscalSimplesErro : Base.IModel
    {
        public PreNotaFiscalSimplesErro()
        {

        }

        /// <summary>
        /// The arguments land in idNota, mensagem, tipo and tipoImportacao, and id stays 0 until
        /// set elsewhere. DateTime.Now gives local time, not UTC.
        /// </summary>
        public PreNotaFiscalSimplesErro(string mensagem, int idNota, int tipo, int tipoImportacao)
        {
            this.idNota = idNota;
            this.mensagem = mensagem;
            this.tipo = tipo;
            this.tipoImportacao = tipoImportacao;
            this.dtinc = DateTime.Now;
        }

        public int idNota {get;set;}
        public int tipo {get;set;}
        public string mensagem {get;set;}
        public int tipoImportacao {get;set;}
        public int id { get; set; }
        public DateTime dtinc { get; set; }

        public string keyToString()
        {
            System.Text.StringBuilder SBret = new System.Text.StringBuilder();
            SBret.AppendFormat("ID {0}, ", id);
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
