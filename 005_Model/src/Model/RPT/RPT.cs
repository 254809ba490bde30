using System.Collections.Generic;

namespace Model.RPT
{
    public class RPT
    {
        /// <summary>
        /// identifica qual é o relatorio que esta subindo.
        /// </summary>
        public long idRelatorio { get; set; }
        /// <summary>
        /// identificador do upload do relatorio
        /// caso ja foi feito upload 2x para o mesmo cliente ele sempre ira usar o ultimo que ele guardou
        /// </summary>
        public long idRelatorioUpload { get; set; }
        /// <summary>
        /// tipo de arquivo que o cliente quer que seja gerado 
        /// </summary>
        public tipoGeracao tipoArquivo { get; set; }
        /// <summary>
        /// nome do arquivo que o cliente deseja
        /// </summary>
        public string nomeArquivoPDF { get; set; }
        /// <summary>
        /// No constructor sets these, so both stay null unless assigned. This differs from
        /// SolicitacaoImpressao, which creates its list.
        /// </summary>
        public ConexaoBancoDados conexaoBancoDados { get; set; }
        public List<Parametro> parametros { get; set; }
    }
}
