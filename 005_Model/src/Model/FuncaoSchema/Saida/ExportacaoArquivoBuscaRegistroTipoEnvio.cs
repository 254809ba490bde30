/*
 * Holds one delivery configuration for a single long id. It has the same email, directory, FTP and
 * web-service settings as ExportacaoArquivoBuscaRegistro, plus emailEnviaUrlAnexo and
 * wsTipoClient, and no parsing method. tipoEnvio is a TipoEnvio enum, so an unset value is the
 * enum's zero value.
 */
using Model.Enums;

namespace Model.FuncaoSchema.Saida
{
    public class ExportacaoArquivoBuscaRegistroTipoEnvio
    {
        public long id { get; set; }

        public int grupo { get; set; }

        public int empresa { get; set; }

        public int filial { get; set; }

        public int unidade { get; set; }

        public TipoEnvio tipoEnvio { get; set; }

        public string descricao { get; set; }

        public string emailDestinatario { get; set; }

        public string emailRetorno { get; set; }

        public string emailAssunto { get; set; }

        public string emailConteudo { get; set; }

        public int emailTipo { get; set; }

        public string emailCopiaoculta { get; set; }

        public string emailCopia { get; set; }

        public int emailEnviaUrlAnexo { get; set; }

        public string dIRetorioExportacao { get; set; }

        public string fTpServidor { get; set; }

        public string fTpCaminhoPasta { get; set; }

        /// <summary>
        /// The FTP port is a string, so a caller must parse it before using it as a number.
        /// </summary>
        public string fTpPorta { get; set; }

        /// <summary>
        /// Connection types, retry counts and flags such as envioArquivook and
        /// obrigAtorioAnexoEmail are bare ints; their meaning lives with the code that reads them.
        /// </summary>
        public int fTpTipoConexao { get; set; }

        public string fTpUsuario { get; set; }

        public string fTpSenha { get; set; }

        public int envioArquivook { get; set; }

        public string emailRetornoEnvio { get; set; }

        public int numerotentativaEnvio { get; set; }

        public int obrigAtorioAnexoEmail { get; set; }

        public string wsURLEnvio { get; set; }

        public string wsUsuario { get; set; }

        public string wsSenha { get; set; }

        public long wsidArquivobinarioCertificado { get; set; }

        public string wsSenhaCertificado { get; set; }

        public string wsCodigoIdentificadorCertificado { get; set; }

        public int wsMetodoEnvio { get; set; }

        public int wsTipoConteudo { get; set; }

        public int wsTipoConteudoRetorno { get; set; }

        public string wsresourseEnvio { get; set; }

        public int wsTipoClient { get; set; }
    }
}
