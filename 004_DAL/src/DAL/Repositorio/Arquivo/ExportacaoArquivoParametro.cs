/*
 * Inserts ExportacaoArquivoParametro records with no existence check and no error handling, so
 * exceptions from insert reach the caller.
 */
using DAL.Repositorio.Base;
using Model.Arquivo;

namespace DAL.Repositorio.Arquivo
{
    public class ExportacaoArquivoParametro : Repositorio<Model.Arquivo.ExportacaoArquivoParametro>
    {
        public ExportacaoArquivoParametro() { }

        public ExportacaoArquivoParametro(ITransacao trx) : base(trx) { }

        public void inserir(Model.Arquivo.ExportacaoArquivoParametro ediImportacaoHorario)
        {
            this.insert(ediImportacaoHorario);
        }
    }
}
