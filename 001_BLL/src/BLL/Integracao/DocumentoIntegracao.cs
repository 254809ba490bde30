/*
 * Business layer over the DocumentoIntegracao repositories. It inserts integration documents,
 * lists them by registration id and situacao, changes only their situacao, and lists their
 * composition rows. XML export and XML import requests are forwarded to repository methods
 * unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Model.Integracao;
using Model;
using Model.Enums.Integracao;
using Model.FuncaoSchema.Saida;
using Util;
using Logger;
using Model.FuncaoCriticaSchema.TipoRetorno;

namespace BLL.Integracao
{
    public class DocumentoIntegracao
    {
        public void inserir(Model.Integracao.DocumentoIntegracao documento)
        {
            new DAL.Repositorio.Integracao.DocumentoIntegracao().inserir(documento);
        }

        public List<Model.Integracao.DocumentoIntegracao> buscarPorTipo(long idCadastro, Situacao situacao)
        {
            List<Model.Integracao.DocumentoIntegracao> lista = null;

            DAL.Repositorio.Integracao.DocumentoIntegracao repositorio = new DAL.Repositorio.Integracao.DocumentoIntegracao();
            // Both conditions go into the repository query. Callers receive an empty list when
            // nothing matches.
            lista = repositorio.getWhere(x => x.idCadastroIntegracao_id == idCadastro && x.situacao == situacao).ToList();

            if (lista == null)
            {
                lista = new List<Model.Integracao.DocumentoIntegracao>();
            }

            return lista;
        }

        public void atualizaDocumento(Model.Integracao.DocumentoIntegracao documento)
        {
            DAL.Repositorio.Integracao.DocumentoIntegracao repositorio = new DAL.Repositorio.Integracao.DocumentoIntegracao();
            // The stored row is loaded by documento.key(), and only its situacao is changed before
            // alterar. Other fields edited on the argument are not persisted.
            Model.Integracao.DocumentoIntegracao documentoAtualizar = repositorio.get(documento.key());

            documentoAtualizar.situacao = documento.situacao;
            repositorio.alterar(documentoAtualizar);
        }

        /// <summary>
        /// The three arguments go straight to the repository, which produces the
        /// DocumentoEletronicoExportarXml.
        /// </summary>
        public DocumentoEletronicoExportarXml buscaXML(int tipoDocumento, string chaveAcesso, int finalidade)
        {
            return new DAL.Repositorio.Integracao.DocumentoIntegracao().buscaXML(tipoDocumento, chaveAcesso, finalidade);
        }

        public List<Model.Integracao.DocumentoIntegracaoComposicao> buscarComposicao(long idDocumento)
        {
            List<Model.Integracao.DocumentoIntegracaoComposicao> lista = null;

            DAL.Repositorio.Integracao.DocumentoIntegracaoComposicao repositorio = new DAL.Repositorio.Integracao.DocumentoIntegracaoComposicao();
            // Rows are matched on their idDocumentoIntegracao_id, and no match gives an empty
            // list.
            lista = repositorio.getWhere(x => x.idDocumentoIntegracao_id == idDocumento).ToList();

            if (lista == null)
            {
                lista = new List<Model.Integracao.DocumentoIntegracaoComposicao>();
            }

            return lista;
        }


        /// <summary>
        /// Every argument is passed in the same order. The nullable CTRC values may be null and are
        /// forwarded as they are. The repository's ConhecimentoImportarXml is returned without
        /// inspection.
        /// </summary>
        public ConhecimentoImportarXml importaXML(int pnGrupo, int pnEmpresa, int pnFilial, int pnUnidade,
            int pnCodigoUsuario, string pcChaveAcesso, bool pbIgnorarCriticas, bool pbUmCTePorNota,
            bool pbReutilizarNotas, int? pnCTRCFilial, int? pnCTRCUnidade, int? pnCTRCDiferenciadorNumero,
            int? pnCTRCSerie, int? pnCTRCNumero, int? pnSequenciaAutomatica)
        {
            return new DAL.Repositorio.Integracao.DocumentoIntegracao().importaXML(pnGrupo, pnEmpresa, pnFilial, pnUnidade, 
                pnCodigoUsuario, pcChaveAcesso, pbIgnorarCriticas, pbUmCTePorNota, pbReutilizarNotas, pnCTRCFilial, pnCTRCUnidade,
                pnCTRCDiferenciadorNumero, pnCTRCSerie, pnCTRCNumero, pnSequenciaAutomatica);
        }
    }
}
