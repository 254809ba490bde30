/*
 * Holds one export configuration with email, directory, FTP and web-service settings and a list of
 * long ids. The ids arrive as text in string_id and become the id list only once trataArray runs.
 * Set string_id, then call trataArray, before reading id.
 */
using System;
using System.Collections.Generic;

using Model.Enums;

namespace Model.FuncaoSchema.Saida
{
    public class ExportacaoArquivoBuscaRegistro
    {
        /// <summary>
        /// id starts as an empty list, so reading it before trataArray runs, or when string_id is
        /// null, gives no items rather than null.
        /// </summary>
        public ExportacaoArquivoBuscaRegistro()
        {
            id = new List<long>();
        }

        public List<long> id { get; set; }

        public long maior_id { get; set; }

        public string string_id { get; set; }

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

        public string dIRetorioExportacao { get; set; }

        public string fTpServidor { get; set; }

        public string fTpCaminhoPasta { get; set; }

        public string fTpPorta { get; set; }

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

        /// <summary>
        /// Parses string_id into id. For example, "{4,17,9}" is trimmed to "4,17,9", split on
        /// commas, and each part is read by long.Parse, giving [4, 17, 9].
        /// </summary>
        public void trataArray()
        {
            if (string_id != null)
            {
                // Every leading { and trailing } is stripped, so "{}" becomes an empty string and
                // the split below yields no items.
                string temp = string_id.TrimStart('{').TrimEnd('}');

                // A new list replaces id instead of adding to it, so calling trataArray twice does
                // not duplicate ids.
                this.id = new List<long>();

                foreach (var item in temp.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // long.Parse accepts spaces around a number but throws on a non-numeric part
                    // or a value outside the long range, which leaves id holding only the ids
                    // parsed so far.
                    this.id.Add(long.Parse(item));
                }
            }
        }
    }
}
