/*
 * Holds one stored file as a record: its bytes in conteudoArquivo, with nomeArquivo, extensao,
 * tamanho, altura and largura. It also carries the document fields it is filed under:
 * tipoDocumento, grupo, empresa, filial, unidade, serie, numeroSequencia, cnpjCpfCodigoEmissor and
 * dtEmissao. Other records point back here by the long id: EdiImportacaoProcessado through
 * idArquivoBinario_id, and ExportacaoArquivoArquivoBinario through its half of a composite key.
 * The constructor seeds both inverse collections and the storage configuration id, so a new
 * instance can be filled in without null checks.
 */
using Model.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using System.Text;

namespace Model.Arquivo
{
    public class ArquivoBinario : IModel
    {
        public ArquivoBinario()
        {
            this.ediImportacaoProcessado_idArquivoBinario = new List<EdiImportacaoProcessado>();
            this.exportacaoArquivoArquivoBinario_idArquivoBinario = new List<ExportacaoArquivoArquivoBinario>();
            // Defaults the record to storage configuration 1, held in the same int type as
            // ConfiguracaoArmazenamento.id, so a caller that never sets it points at that row.
            this.idconfiguracaoarmazenamento = 1;
        }
        public long id { get; set; }
        public string processo { get; set; }
        public int? tipoDocumento { get; set; }
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? filial { get; set; }
        public int? unidade { get; set; }
        public int? diferenciadorNumero { get; set; }
        public int? serie { get; set; }
        public int? numeroSequencia { get; set; }
        public string cnpjCpfCodigoEmissor { get; set; }
        public DateTime? dtEmissao { get; set; }
        public string nomeArquivo { get; set; }
        public string extensao { get; set; }
        public string caminhoarmazenamento { get; set; }
        public byte[] conteudoArquivo { get; set; }
        public int idconfiguracaoarmazenamento { get; set; }
        public int tipoarmazenamento { get; set; }
        public long? tamanho { get; set; }
        public int? altura { get; set; }
        public int? largura { get; set; }
        public string observacao { get; set; }
        public int tipoinclusao { get; set; }
        public DateTime dtinc { get; set; }
        public int? tipoArquivo_id { get; set; }


        /// <summary>
        /// Inverse side of EdiImportacaoProcessado.idArquivoBinario; it starts as an empty List and
        /// only becomes null if a caller assigns null.
        /// </summary>
        public virtual ICollection<EdiImportacaoProcessado> ediImportacaoProcessado_idArquivoBinario { get; set; }

        public virtual ICollection<ExportacaoArquivoArquivoBinario> exportacaoArquivoArquivoBinario_idArquivoBinario { get; set; }
        public string keyToString()
        {
            StringBuilder builder = new StringBuilder();
            // The output keeps a trailing comma and space, so id 42 gives "ID 42, ".
            builder.AppendFormat("ID {0}, ", id);
            return builder.ToString();
        }

        public object[] key()
        {
            // Single-slot key array with the long id boxed into slot 0; for example, id 42 gives {
            // 42L }.
            object[] retorno = new object[1];
            retorno.SetValue(id, 0);
            return retorno;
        }
    }
}
