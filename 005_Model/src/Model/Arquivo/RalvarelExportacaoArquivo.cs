/*
 * Records one submission tied to a document file. It holds the jsonEnvio payload, dtEnvio, the
 * send status code and description, identificadorDocumentoRalvarel and numerotentativaEnvio. It
 * also holds the returned JSON and status for both the send and the print answers, each with its
 * own timestamp. The document fields, the codigoCadastroFilial, codigoCadastroMotorista,
 * placaVeiculo and idEquipamento strings, and an optional idArquivoBinario with nomeArquivo are
 * stored alongside. There are no navigation properties; links are plain ids.
 */
using Model.Base;
using System;
using System.Text;

namespace Model.Arquivo
{
    public class RalvarelExportacaoArquivo : IModel
    {
        public RalvarelExportacaoArquivo()
        {

        }

        public long id { get; set; }
        public DateTime dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int  usuarioInclusao { get; set; }
        public int tipoInclusao { get; set; }
        /// <summary>
        /// situacao is a plain int here, not an enum as in ExportacaoArquivoArquivoBinario.
        /// </summary>
        public int  situacao { get; set; }
        public string descricao { get; set; }
        public string codigoCadastroFilial { get; set; }
        public string  codigoCadastroMotorista { get; set; }
        public string placaVeiculo { get; set; }
        public int? tipoArquivoEnvio { get; set; }
        public string idEquipamento { get; set; }
        public string  jsonEnvio { get; set; }
        public DateTime? dtEnvio { get; set; }
        public int? codigoStatusEnvio { get; set; }
        public string descricaoStatusEnvio { get; set; }
        public string identificadorDocumentoRalvarel { get; set; }
        public int? numerotentativaEnvio { get; set; }
        public string jsonRetornoEnvio { get; set; }
        public DateTime? dtRespostaEnvio { get; set; }
        public string jsonRetornoImpressao { get; set; }
        public DateTime? dtRespostaImpressao { get; set; }
        public int? codigoStatusRespostaImpressao { get; set; }
        public string descricaoStatusRespostaImpressao { get; set; }
        public long? idArquivoBinario { get; set; }
        public string nomeArquivo { get; set; }
        public string chaveAcesso { get; set; }
        public int? tipoDocumento { get; set; }
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? filial { get; set; }
        public int? unidade { get; set; }
        public int? serie { get; set; }
        public int? diferenciadorNumero { get; set; }
        public string cnpjCpfCodigoEmissor { get; set; }
        public DateTime? dtEmissao { get; set; }
        /// <summary>
        /// numeroSequencia is long? here, wider than the int? used in ArquivoBinario and
        /// PreExportacaoArquivo. Assigning this value to those fields needs an explicit cast.
        /// </summary>
        public long? numeroSequencia { get; set; }
        public int? numeroSequenciaItem { get; set; }
        /// <summary>
        /// Required long that reads 0 when never assigned, unlike the nullable idArquivoBinario
        /// above.
        /// </summary>
        public long idArquivoRalvarel { get; set; }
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
