/*
 * Returns every parameter row of one export; an export with no parameters gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;

namespace BLL.Arquivo
{
    public class ExportacaoArquivoParametro
    {
        public List<Model.Arquivo.ExportacaoArquivoParametro> buscaTodosPorIdExportacao(long exportacaoArquivoId)
        {

            return new DAL.Repositorio.Arquivo.ExportacaoArquivoParametro().getWhere(x => x.idExportacaoArquivo_Id == exportacaoArquivoId).ToList();
        }
    }
}
