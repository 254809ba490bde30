/*
 * Adds one log entry to an export, stamped with the current time, through a repository disposed
 * after the insert.
 */
using System;

namespace BLL.Arquivo
{
    public class ExportacaoArquivoLog
    {
        public void incluiLog(long idExportacaoArquivo, string mensagem)
        {
            using (DAL.Repositorio.Arquivo.ExportacaoArquivoLog repository = new DAL.Repositorio.Arquivo.ExportacaoArquivoLog())
            {
                Model.Arquivo.ExportacaoArquivoLog entidade = new Model.Arquivo.ExportacaoArquivoLog();
                entidade.dtInc = DateTime.Now;
                entidade.idExportacaoArquivo_id = idExportacaoArquivo;
                entidade.mensagem = mensagem;

                repository.inserir(entidade);
            }
        }
    }
}
