/*
 * Joins an export, known here only by idExportacaoArquivo_id, to one ArquivoBinario, and keeps
 * situacao, nomeArquivo and dtEnvio for that pair. It has no id of its own; the two ids together
 * form the key.
 */
using Model.Base;
using Model.Enums;
using System;
using System.Text;

namespace Model.Arquivo
{
    public class ExportacaoArquivoArquivoBinario : IModel
    {
        public ExportacaoArquivoArquivoBinario()
        {
            // A new link starts as Pendente until a caller changes it.
            this.situacao = SituacaoExportacaoArquivo.Pendente;
        }
        public long idExportacaoArquivo_id { get; set; }
        public long idArquivoBinario_id { get; set; }
        public SituacaoExportacaoArquivo situacao { get; set; }
        public string nomeArquivo { get; set; }
        public DateTime? dtEnvio { get; set; }

        public virtual ArquivoBinario idArquivoBinario { get; set; }

        public string keyToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("idexportacaoarquivo {0} ", this.idExportacaoArquivo_id);
            builder.AppendFormat("idarquivobinario {0} ", this.idArquivoBinario_id);
            return builder.ToString();
        }

        public object[] key()
        {
            // Key order is export id first, then binary id. For example, (7, 9) gives { 7L, 9L }
            // and keyToString gives "idexportacaoarquivo 7 idarquivobinario 9 ".
            object[] retorno = new object[2];
            retorno.SetValue(idExportacaoArquivo_id, 0);
            retorno.SetValue(idArquivoBinario_id, 1);
            return retorno;
        }
    }
}
