/*
 * Describes one delivery target of an export definition, linked back by idExportacaoDocumento_id
 * and the idExportacaoDocumento navigation property. Settings are grouped by prefix for e-mail,
 * directory, FTP and web service delivery. Nothing in the class ties a group to the value of tipo,
 * so consumers decide which fields apply. Each destination owns its per-run status rows and its
 * parameter rows, and the constructor starts both as empty lists. Like the parent, it is
 * identified by id alone.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Model
{
    public class ExportacaoDocumentoDestino : Model.Base.IModel
    {

        /// <summary>
        /// Property initializers run before the constructor body. A new destination therefore
        /// defaults to XML content sent with GET and an XML reply, unless a caller or loader
        /// overrides them.
        /// </summary>
        public TipoConteudo wsTipoConteudo { get; set; } = TipoConteudo.XML;
        public MetodoEnvio wsMetodoEnvio { get; set; } = MetodoEnvio.GET;
        public TipoConteudo wsTipoConteudoRetorno { get; set; } = TipoConteudo.XML;

        public ExportacaoDocumentoDestino() {
            exportacaoDocumentoDestinoHorarioStatus_idExportacaoDocumentoDestino = new List<ExportacaoDocumentoDestinoHorarioStatus>();
            exportacaoDocumentoDestinoParametro_idExportacaoDocumentoDestino = new List<ExportacaoDocumentoDestinoParametro>();
        }
        public long id { get; set; }
        public long idExportacaoDocumento_id { get; set; }
        public DateTime dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int ativoInativo { get; set; }
        public DateTime? dtinativo { get; set; }
        public TipoExportacao tipo { get; set; }
        public string descricao { get; set; }

        public ModoEnvioAnexo? emailModoEnvioAnexo { get; set; }
        public string emailDestinatario { get; set; }
        public string emailTexto { get; set; }
        public string emailAssunto { get; set; }
        public string emailRetorno { get; set; }

        public string diretorioDestino { get; set; }
        public string diretorioDominio { get; set; }
        public string diretorioUsuario { get; set; }
        public string diretorioSenha { get; set; }

        public string ftpServidor { get; set; }
        public string ftpCaminhoPasta { get; set; }
        /// <summary>
        /// The FTP port is kept as text, so any parsing into a number is left to the code that
        /// opens the connection.
        /// </summary>
        public string ftpPorta { get; set; }
        public int ftpTipoConexao { get; set; }
        public string ftpUsuario { get; set; }
        public string ftpSenha { get; set; }

        public string wsUrlEnvio { get; set; }
        public string wsUsuario { get; set; }
        public string wsSenha { get; set; }
        /// <summary>
        /// Nullable id of a stored binary for the certificate; null leaves the destination without
        /// one.
        /// </summary>
        public long? wsidArquivoBinarioCertificado { get; set; }
        public string wsSenhaCertificado { get; set; }
        public string wsResourseEnvio { get; set; }
        public int wsTipoClient { get; set; }
        public string wsCodigoIdentificadorCertificado { get; set; }

        
        public virtual ExportacaoDocumento idExportacaoDocumento { get; set; }
        public virtual ICollection<ExportacaoDocumentoDestinoHorarioStatus> exportacaoDocumentoDestinoHorarioStatus_idExportacaoDocumentoDestino { get; set; }
        public virtual ICollection<ExportacaoDocumentoDestinoParametro> exportacaoDocumentoDestinoParametro_idExportacaoDocumentoDestino { get; set; }



        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("id {0} ", id);
            return sb.ToString();
        }

        public object[] key()
        {
            object[] oReturn = new object[1];
            // Index 0 holds id boxed as a long, the only key part.
            oReturn.SetValue(id, 0);
            return oReturn;
        }
    }
}
