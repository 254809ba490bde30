/*
 * Lists the binary files of an export that are still pending, and changes one file's export
 * status, stamping the send time when it is marked as sent.
 */
using Model.Arquivo;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Arquivo
{
    public class ExportacaoArquivoArquivoBinario
    {

        public List<Model.Arquivo.ExportacaoArquivoArquivoBinario> buscaTodosPorIdExportacao(long exportacaoArquivoId)
        {

            // Leaves out files already Enviado or ConcluidoComSucesso, so only files still to be
            // handled are returned.
            return new DAL.Repositorio.Arquivo.ExportacaoArquivoArquivoBinario().getWhere(x => x.idExportacaoArquivo_id == exportacaoArquivoId
                                                                                            && x.situacao != SituacaoExportacaoArquivo.Enviado
                                                                                            && x.situacao != SituacaoExportacaoArquivo.ConcluidoComSucesso).ToList();
        }

        public void atualizaSituacao(long exportacaoArquivoId, long idArquivoBinario, SituacaoExportacaoArquivo situacaoExportacaoArquivo)
        {
            DAL.Repositorio.Arquivo.ExportacaoArquivoArquivoBinario exportador = new DAL.Repositorio.Arquivo.ExportacaoArquivoArquivoBinario();

            // The export and binary-file pair is expected to exist, since the entity is used
            // without a null check.
            Model.Arquivo.ExportacaoArquivoArquivoBinario buscaEntidade = exportador.getWhere(x => x.idExportacaoArquivo_id == exportacaoArquivoId
                                                                && x.idArquivoBinario_id == idArquivoBinario).FirstOrDefault();

            // dtEnvio is set only on the move to Enviado; other statuses keep the send date
            // already stored.
            if (situacaoExportacaoArquivo == SituacaoExportacaoArquivo.Enviado)
            {
                buscaEntidade.dtEnvio = DateTime.Now;
            }

            buscaEntidade.situacao = situacaoExportacaoArquivo;
            exportador.update(buscaEntidade);
        }
    }
}
