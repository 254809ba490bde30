/*
 * Holds one file-export request: its id, the document keys, the status, and the settings for
 * sending it by e-mail, directory, FTP, SFTP or web service. Property initializers start a new
 * instance as Pendente, with tipoInclusao 2, envioArquivoOk 2 and dtinc set to the construction
 * time. After construction, the caller picks a channel by calling one ExportacaoArquivo* method.
 * That method sets tipoEnvio and fills that channel's fields, and leaves the other channels'
 * fields as they were. keyToString and key give the id as the single key that IModel requires.
 */
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;

namespace Model.Arquivo
{
    public class ExportacaoArquivo : Base.IModel
    {

        public long id { get; set; }
        /// <summary>
        /// Set when the object is built. The e-mail, FTP, SFTP and web service setters overwrite it
        /// with the time of their own call. ExportacaoArquivoDiretorio does not.
        /// </summary>
        public DateTime? dtinc { get; set; } = DateTime.Now;
        public DateTime? dtAlt { get; set; }
        public int? usuarioInclusao { get; set; }
        public DateTime? dtEnvio { get; set; }
        public int tipoInclusao { get; set; } = 2;
        public Enums.SituacaoExportacaoArquivo? situacao { get; set; } = Enums.SituacaoExportacaoArquivo.Pendente;
        public int envioArquivoOk { get; set; } = 2;
        public int? tipoDocumento { get; set; }
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? filial { get; set; }
        public int? unidade { get; set; }
        public int? serie { get; set; }
        public int? diferenciadorNumero { get; set; }
        public int? numeroSequencia { get; set; }
        public int? numeroSequenciaItem { get; set; }
        public string cnpjCpfCodigo { get; set; }
        public string chaveAcesso { get; set; }
        public Enums.TipoEnvio? tipoEnvio { get; set; }
        public string descricao { get; set; }

        public string emailDestinatario { get; set; }
        public string emailRetorno { get; set; }
        public string emailAssunto { get; set; }
        public string emailConteudo { get; set; }
        public int? emailTipo { get; set; }
        public string emailCopiaoculta { get; set; }
        public string emailCopia { get; set; }
        public string emailIdMensagem { get; set; }
        public string emailRetornoEnvio { get; set; }
        public int emailEnviaUrlAnexo { get; set; }

        public string diretorioExportacao { get; set; }

        /// <summary>
        /// Both FTP and SFTP use the ftp* fields, so tipoEnvio is the only way to tell which
        /// protocol applies.
        /// </summary>
        public string ftpServidor { get; set; }
        public string ftpCaminhoPasta { get; set; }
        /// <summary>
        /// The port is kept as text and is not checked here.
        /// </summary>
        public string ftpPorta { get; set; }
        public int? ftpTipoConexao { get; set; }
        public string ftpUsuario { get; set; }
        public string ftpSenha { get; set; }

        public int? numeroTentativaEnvio { get; set; }
        public int obrigatorioAnexoEmail { get; set; }

        public string wsUrlEnvio { get; set; }
        public string wsUsuario { get; set; }
        public string wsSenha { get; set; }
        public long? wsIdArquivoBinarioCertificado { get; set; }
        public string wsSenhaCertificado { get; set; }
        public string wsCodigoIdentificadorCertificado { get; set; }
        public string wsResourseEnvio { get; set; }
        public int? wsMetodoEnvio { get; set; }
        public int? wsTipoConteudo { get; set; }
        public int? wsTipoConteudoRetorno { get; set; }
        public long? idArquivoBinarioRetorno { get; set; }

        public int bloqueado { get; set; }
        public DateTime? dtEmissao { get; set; }
        public int emailfinalidadeenvio { get; set; }
        public string origem { get; set; }

        /// <summary>
        /// Every channel setter writes 3 here except ExportacaoArquivoWebService, which stores the
        /// caller's value.
        /// </summary>
        public int wsTipoClient { get; set; }

        /// <summary>
        /// Unlike the other setters, this one leaves dtinc at its construction value.
        /// </summary>
        public void ExportacaoArquivoDiretorio(string diretorioExportacao)
        {
            this.tipoEnvio = Enums.TipoEnvio.Diretorio;
            this.diretorioExportacao = diretorioExportacao;
            this.wsTipoClient = 3;
        }

        /// <summary>
        /// The optional arguments leave both copy lists null and set emailEnviaUrlAnexo to 2 when
        /// they are omitted.
        /// </summary>
        public void ExportacaoArquivoEmail(string emailDestinatario, string emailRetorno, string emailAssunto, string emailConteudo, int? emailTipo,
            string emailCopiaoculta = null, string emailCopia = null, int emailEnviaUrlAnexo = 2)
        {
            this.dtinc = DateTime.Now;
            this.tipoEnvio = Enums.TipoEnvio.Email;
            this.emailDestinatario = emailDestinatario;
            this.emailRetorno = emailRetorno;
            this.emailAssunto = emailAssunto;
            this.emailConteudo = emailConteudo;
            this.emailTipo = emailTipo;
            this.emailCopiaoculta = emailCopiaoculta;
            this.emailCopia = emailCopia;
            this.emailEnviaUrlAnexo = emailEnviaUrlAnexo;

            this.wsTipoClient = 3;
        }

        public void ExportacaoArquivoFTP(string ftpServidor, string ftpCaminhoPasta, string ftpPorta, int? ftpTipoConexao, string ftpUsuario, string ftpSenha)
        {
            this.dtinc = DateTime.Now;
            this.tipoEnvio = Enums.TipoEnvio.FTP;
            this.ftpServidor = ftpServidor;
            this.ftpCaminhoPasta = ftpCaminhoPasta;
            this.ftpPorta = ftpPorta;
            this.ftpTipoConexao = ftpTipoConexao;
            this.ftpUsuario = ftpUsuario;
            this.ftpSenha = ftpSenha;
            this.wsTipoClient = 3;
        }


        /// <summary>
        /// Writes to the same ftp* fields as ExportacaoArquivoFTP. Only tipoEnvio differs, so
        /// calling one after the other overwrites the first call's settings.
        /// </summary>
        public void ExportacaoArquivoSFTP(string sftpServidor, string sftpCaminhoPasta, string sftpPorta, int? sftpTipoConexao, string sftpUsuario, string sftpSenha)
        {
            this.dtinc = DateTime.Now;
            this.tipoEnvio = Enums.TipoEnvio.SFTP;
            this.ftpServidor = sftpServidor;
            this.ftpCaminhoPasta = sftpCaminhoPasta;
            this.ftpPorta = sftpPorta;
            this.ftpTipoConexao = sftpTipoConexao;
            this.ftpUsuario = sftpUsuario;
            this.ftpSenha = sftpSenha;
            this.wsTipoClient = 3;
        }

        public void ExportacaoArquivoWebService(string wsUrlEnvio, string wsResourseEnvio, string wsUsuario, string wsSenha, long? wsIdArquivoBinarioCertificado, string wsSenhaCertificado, string wsCodigoIdentificadorCertificado, int? wsMetodoEnvio, int? wsTipoConteudo, int? wsTipoConteudoRetorno, int wsTipoClient)
        {
            this.dtinc = DateTime.Now;
            this.tipoEnvio = Enums.TipoEnvio.WebService;
            this.wsUrlEnvio = wsUrlEnvio;
            this.wsResourseEnvio = wsResourseEnvio;
            this.wsUsuario = wsUsuario;
            this.wsSenha = wsSenha;
            this.wsIdArquivoBinarioCertificado = wsIdArquivoBinarioCertificado;
            this.wsSenhaCertificado = wsSenhaCertificado;
            this.wsCodigoIdentificadorCertificado = wsCodigoIdentificadorCertificado;
            // A null method or content type falls back to 1, and any given value is kept. For
            // example, wsMetodoEnvio null is stored as 1, while 2 stays 2.
            this.wsMetodoEnvio = wsMetodoEnvio == null ? 1 : wsMetodoEnvio;
            this.wsTipoConteudo = wsTipoConteudo == null ? 1 : wsTipoConteudo;
            this.wsTipoConteudoRetorno = wsTipoConteudoRetorno == null ? 1 : wsTipoConteudoRetorno;
            this.wsTipoClient = wsTipoClient;
        }

        /// <summary>
        /// Builds "id " followed by the id and a trailing space. For example, id 42 gives "id 42 ".
        /// </summary>
        public string keyToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("id {0} ", id);

            return builder.ToString();
        }

        /// <summary>
        /// Returns a one-element array holding the boxed long id, which matches the single field
        /// that keyToString prints.
        /// </summary>
        public object[] key()
        {
            object[] value = new object[1];
            value.SetValue(id, 0);

            return value;
        }

    }
}
