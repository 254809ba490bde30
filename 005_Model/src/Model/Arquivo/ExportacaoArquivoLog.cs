/*
 * Keeps one log message for an export, linked only by idExportacaoArquivo_id and keyed by its own
 * long id. dtInc is nullable and stays null unless set.
 */
using Model.Base;
using System;
using System.Text;

namespace Model.Arquivo
{
    public class ExportacaoArquivoLog : IModel
    {
        public ExportacaoArquivoLog()
        {

        }

        public long id { get; set; }
        public long idExportacaoArquivo_id { get; set; }
        public DateTime? dtInc { get; set; }
        public string mensagem { get; set; }
        public string keyToString()
        {
            var builder = new StringBuilder();
            builder.AppendFormat("id {0} ", id);
            return builder.ToString();
        }

        public object[] key()
        {
            object[] retorno = new object[1];
            retorno.SetValue(id, 0);
            return retorno;
        }
    }
}
