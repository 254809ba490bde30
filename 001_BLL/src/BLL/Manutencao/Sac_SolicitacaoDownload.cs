/*
 * Reads and updates download requests and lists the documents that belong to one request, each
 * call through a fresh DAL repository disposed at the end of its using block. Errors are logged
 * and rethrown as a plain Exception with only the original message. The two classes share no
 * state; the document class only filters by idsolicitacao.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Manutencao
{
    public class Sac_SolicitacaoDownload
    {
        public Model.Manutencao.Sac_SolicitacaoDownload buscaPorId(long id)
        {
            try
            {
                using (DAL.Repositorio.Manutencao.Sac_SolicitacaoDownload DALSolicitacao = new DAL.Repositorio.Manutencao.Sac_SolicitacaoDownload())
                {
                    return DALSolicitacao.get(id);
                }
            }
            catch (Exception err)
            {
                Logger.Logger.error(this.ToString(), err);
                throw new Exception(err.Message);
            }
        }

        public void AtualizarRegistro(Model.Manutencao.Sac_SolicitacaoDownload sac_SolicitacaoDownload)
        {
            try
            {
                using (DAL.Repositorio.Manutencao.Sac_SolicitacaoDownload DALSolicitacao = new DAL.Repositorio.Manutencao.Sac_SolicitacaoDownload())
                {
                    // The stored row is read first and only conteudoarquivodownload is copied onto
                    // it, so every other field of the incoming object is ignored and the row keeps
                    // its stored values. The id must match an existing row, because registro is
                    // used without a null check and a missing id ends in the catch below.
                    Model.Manutencao.Sac_SolicitacaoDownload registro = DALSolicitacao.get(sac_SolicitacaoDownload.id);
                    registro.conteudoarquivodownload = sac_SolicitacaoDownload.conteudoarquivodownload;
                    DALSolicitacao.update(registro);
                }
            }
            catch (Exception err)
            {
                Logger.Logger.error(this.ToString(), err);
                throw new Exception(err.Message);
            }
        }
    }

    public class Sac_SolicitacaoDownloadDocumento
    {
        public List<Model.Manutencao.Sac_SolicitacaoDownloadDocumento> buscaPorIdSolicitacaoDownload(long idSolicitacao)
        {
            try
            {
                using (DAL.Repositorio.Manutencao.Sac_SolicitacaoDownloadDocumento DALDocumento = new DAL.Repositorio.Manutencao.Sac_SolicitacaoDownloadDocumento())
                {
                    // ToList materializes the matches inside the using block, before the
                    // repository is disposed. When no document matches, the result is an empty
                    // list.
                    return DALDocumento.getWhere(x => x.idsolicitacao == idSolicitacao).ToList();
                }
            }
            catch (Exception err)
            {
                Logger.Logger.error(this.ToString(), err);
                throw new Exception(err.Message);
            }
        }
    }
}
