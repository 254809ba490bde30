/*
 * Has the same properties as DebitoDiretoAutorizadoProcessarImportacaoArquivoEdi, so both imports
 * report erro, mensagem, nullable ids and counts in the same way.
 */
namespace Model.FuncaoSchema.Ixlanor
{
    public class ExtratoBancarioProcessarImportacaoArquivoEdi
    {
        public bool erro { get; set; }

        public string mensagem { get; set; }

        public long? id { get; set; }

        public long? idArquivoEdiImportado { get; set; }

        public int? countArquivoInserido { get; set; }

        public int? countArquivoErros { get; set; }

        public string camposAdicionais { get; set; }
    }
}
