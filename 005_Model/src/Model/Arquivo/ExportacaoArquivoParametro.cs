/*
 * Holds one typed name/value parameter of an export, linked by idExportacaoArquivo_Id. It does not
 * implement IModel, so it has no key() or keyToString().
 */
namespace Model.Arquivo
{
    public class ExportacaoArquivoParametro
    {
        public ExportacaoArquivoParametro()
        {
        }

        public long id { get; set; }
        public TipoParametro tipo { get; set; }
        public string nome { get; set; }
        public string valor { get; set; }

        public long idExportacaoArquivo_Id{ get; set; }
    }
}
