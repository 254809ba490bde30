using System.Collections.Generic;

namespace Model.RPT
{
    public class SolicitacaoImpressao
    {
        public SolicitacaoImpressao()
        {
            // Starts the list empty so reports can be added without a null check.
            rpts = new List<RPT>();
        }

        public List<RPT> rpts { get; set; }
        /// <summary>
        /// retorna os arquivos gerado no campo Bytes[] arquivoGerado
        /// </summary>
        public bool? retornarArquivo { get; set; }
    }
}
