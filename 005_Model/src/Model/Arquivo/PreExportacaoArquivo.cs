/*
 * Holds one export request. It names the document by tipoDocumento, grupo, empresa, filial,
 * unidade, cnpjCpfCodigo, dtEmissao, diferenciadorNumero, serie and numeroSequencia. It records
 * tipoEnvio and situacao, and the delivery settings for e-mail (recipients, copies, subject,
 * content), a directory, or FTP. PreExportacaoArquivoComposicao rows point to it by
 * idPreExportacaoArquivo. There are no navigation properties, so every link, including the
 * optional idExportacaoArquivo, is by id only.
 */
using Model.Base;
using Model.Enums;
using System;
using System.Text;

namespace Model.Arquivo
{
    public class PreExportacaoArquivo : IModel
    {
        public PreExportacaoArquivo()
        {

        }

        public long id { get; set; }

        public DateTime dtinc { get; set; }

        public DateTime? dtAlt { get; set; }

        public int? usuarioInclusao { get; set; }

        public int? tipoDocumento { get; set; }

        public int? grupo { get; set; }

        public int? empresa { get; set; }

        public int? filial { get; set; }

        public int? unidade { get; set; }

        public string cnpjCpfCodigo { get; set; }

        public DateTime? dtEmissao { get; set; }

        public int? diferenciadorNumero { get; set; }

        public int? serie { get; set; }

        public int? numeroSequencia { get; set; }

        public TipoEnvioPreDocumento tipoEnvio { get; set; }

        public SituacaoPreDocumento situacao { get; set; }

        public string descricao { get; set; }

        public string emailDestinatario { get; set; }

        public string emailRetorno { get; set; }

        public string emailAssunto { get; set; }

        public string emailConteudo { get; set; }

        /// <summary>
        /// emailTipo and emailFinalidadeEnvio are plain ints, not enums, and read 0 when unset.
        /// </summary>
        public int emailTipo { get; set; }

        public string emailCopiaoculta { get; set; }

        public string emailCopia { get; set; }

        public int emailFinalidadeEnvio { get; set; }

        public string diretorioExportacao { get; set; }

        public string ftpServidor { get; set; }

        public string ftpCaminhoPasta { get; set; }

        public string ftpPorta { get; set; }

        /// <summary>
        /// Here ftpTipoConexao is a non-nullable int that reads 0 when unset, while EdiImportacao
        /// uses int? for the same name. ftpPorta is again a string.
        /// </summary>
        public int ftpTipoConexao { get; set; }

        public string ftpUsuario { get; set; }

        public string ftpSenha { get; set; }

        /// <summary>
        /// enviok, obrigatorioAnexoEmail, compActar, agruparPdf and enviarUrl are ints rather than
        /// bools, all defaulting to 0.
        /// </summary>
        public int enviok { get; set; }
        public int obrigatorioAnexoEmail { get; set; }
        public string identificadordownload { get; set; }
        public int compActar { get; set; }

        public int agruparPdf { get; set; }

        public int enviarUrl { get; set; }

        /// <summary>
        /// Nullable link to an export record; null means none is attached.
        /// </summary>
        public long? idExportacaoArquivo { get; set; }

        public string keyToString()
        {
            var builder = new StringBuilder();
            builder.AppendFormat("id {0} ", this.id);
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
