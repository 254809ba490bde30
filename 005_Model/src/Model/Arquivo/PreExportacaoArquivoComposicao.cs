/*
 * Describes one item of a PreExportacaoArquivo, attached by the required idPreExportacaoArquivo.
 * It holds tipoDocumentoGerar with a parametro string, the document fields, situacao and
 * dtGeracaoDocumento. Files are referenced by id only: idArquivoBinarioPdf, idArquivoBinarioXml
 * and idArquivoBinarioText point at ArquivoBinario rows next to their file names, and idRelatorio
 * and idRelatorioUpload point at a Relatorio and a RelatorioUpload. No related object is loaded
 * with it.
 */
using Model.Base;
using Model.Enums;
using System;
using System.Text;

namespace Model.Arquivo
{
    public class PreExportacaoArquivoComposicao : IModel
    {
        public PreExportacaoArquivoComposicao()
        {
        }

        public int? unidade { get; set; }

        public TipoDocumentoGerarPreDocumento tipoDocumentoGerar { get; set; }

        public string parametro { get; set; }

        public SituacaoPreDocumento situacao { get; set; }

        public int? numeroSequencia { get; set; }

        public int? serie { get; set; }

        public DateTime? dtEmissao { get; set; }

        public int? diferenciadorNumero { get; set; }

        public DateTime? dtAlt { get; set; }

        /// <summary>
        /// Nullable, so an item can exist with no generation time; this is separate from dtinc.
        /// </summary>
        public DateTime? dtGeracaoDocumento { get; set; }

        public int? tipoDocumento { get; set; }

        public int? grupo { get; set; }

        public DateTime dtinc { get; set; }

        public int? empresa { get; set; }
        public int? filial { get; set; }

        public string cnpjCpfCodigo { get; set; }

        public string chaveAcesso { get; set; }

        public string observacao { get; set; }

        /// <summary>
        /// Non-nullable, so every item carries a parent id, 0 if never assigned.
        /// </summary>
        public long idPreExportacaoArquivo { get; set; }
        /// <summary>
        /// The three file ids are independent and nullable, so an item may have any mix of PDF, XML
        /// and text files.
        /// </summary>
        public long? idArquivoBinarioPdf { get; set; }
        public long? idArquivoBinarioXml { get; set; }
        public long? idArquivoBinarioText { get; set; }
        public long? idRelatorio { get; set; }
        public long? idRelatorioUpload { get; set; }

        public long id { get; set; }

        public int emissaoEletronica { get; set; }
        public int finalidadeXML { get; set; }
        public string nomeArquivoPDF { get; set; }
        public string nomeArquivoXML { get; set; }
        public string nomeArquivoText { get; set; }
        public int agruparPdf { get; set; }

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
