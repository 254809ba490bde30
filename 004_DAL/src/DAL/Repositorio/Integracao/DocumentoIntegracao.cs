/*
 * Repository for DocumentoIntegracao records, plus two calls to database functions that return
 * XML-related results. The CRUD methods share one shape: look up by key, act, and on a persistence
 * exception log it and return null or false. buscaXML and importaXML each build a readable
 * parameter string, run a FuncaoSchema call descriptor through the base executaFuncao, keep only
 * the first returned row and log the parameters on success. Any exception in them is logged and
 * becomes a null result, so callers must check for null rather than catch.
 */
using Model.Integracao;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Logger;
using DAL.Repositorio.Base;
using Model.Entities.Collections;
using Model.FuncaoSchema.Saida;

namespace DAL.Repositorio.Integracao
{
    /// <summary>
    /// Offers two constructors: one plain, and one taking an ITransacao that is handed to the base
    /// Repositorio.
    /// </summary>
    public class DocumentoIntegracao : Repositorio<Model.Integracao.DocumentoIntegracao>, IDisposable
    {

        public DocumentoIntegracao()
            : base()
        {
        }
        public DocumentoIntegracao(ITransacao trx)
            : base(trx)
        {
        }
        public Model.Integracao.DocumentoIntegracao buscar(Model.Integracao.DocumentoIntegracao documento)
        {
            return this.get(documento.key());
        }
        /// <summary>
        /// Loads every row with no filter, unlike the activity filter in
        /// CadastroIntegracao.buscarTodos.
        /// </summary>
        public List<Model.Integracao.DocumentoIntegracao> buscarTodos()
        {
            return this.getAll().ToList();
        }
        /// <summary>
        /// Returns the stored row when the key already exists, the inserted entity when insert
        /// succeeds, and null when insert throws; the first two cases look the same to the caller.
        /// </summary>
        public Model.Integracao.DocumentoIntegracao inserir(Model.Integracao.DocumentoIntegracao documento)
        {
            Model.Integracao.DocumentoIntegracao existente = this.get(documento.key());

            if (existente == null)
            {
                try
                {
                    existente = this.insert(documento);
                    return existente;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return existente;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Documento :" + documento.keyToString() + " Já existe");
                return existente;
            }
        }
        public bool alterar(Model.Integracao.DocumentoIntegracao documento)
        {
            // The existence check sits outside the try, so an exception raised by get itself
            // reaches the caller instead of becoming false.
            if (this.get(documento.key()) != null)
            {
                try
                {
                    this.update(documento);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Documento :" + documento.keyToString() + " Não Existe");
                return false;
            }
        }
        /// <summary>
        /// deletar does no lookup first: it returns true whenever the base delete does not throw.
        /// </summary>
        public bool deletar(Model.Integracao.DocumentoIntegracao documento)
        {
            try
            {
                this.delete(documento);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return false;

        }

        /// <summary>
        /// The generic argument names the result row type, while the explicitly qualified
        /// Repositorio.FuncaoSchema class of the same simple name describes the call.
        /// </summary>
        public DocumentoEletronicoExportarXml buscaXML(int tipoDocumento, string chaveAcesso, int finalidade)
        {
            DocumentoEletronicoExportarXml saida = null;
            // The parameter text is used only in the success log; on failure only the exception is
            // logged. For tipoDocumento 3, chaveAcesso ABC and finalidade 2 it reads
            // "tipoDocumento 3, chaveAcesso ABC, finalidade 2, " with a trailing separator.
            StringBuilder parametrosFuncao = new StringBuilder();
            parametrosFuncao.AppendFormat("tipoDocumento {0}, ", tipoDocumento);
            parametrosFuncao.AppendFormat("chaveAcesso {0}, ", chaveAcesso);
            parametrosFuncao.AppendFormat("finalidade {0}, ", finalidade);

            try
            {
                // FirstOrDefault keeps only the first row; an empty result leaves saida null, the
                // same value a failed call returns.
                saida = executaFuncao<DocumentoEletronicoExportarXml>(new Repositorio.FuncaoSchema.DocumentoEletronicoExportarXml(tipoDocumento, chaveAcesso, finalidade)).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Afretamento Calculado" + parametrosFuncao.ToString());
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return saida;

        }

        /// <summary>
        /// Forwards all fifteen arguments positionally to the ConhecimentoImportarXml descriptor;
        /// the nullable CTRC arguments may be null and are forwarded unchanged.
        /// </summary>
        public ConhecimentoImportarXml importaXML(int pnGrupo, int pnEmpresa, int pnFilial, int pnUnidade, int pnCodigoUsuario, string pcChaveAcesso, bool pbIgnorarCriticas, bool pbUmCTePorNota, bool pbReutilizarNotas, int? pnCTRCFilial, int? pnCTRCUnidade, int? pnCTRCDiferenciadorNumero, int? pnCTRCSerie, int? pnCTRCNumero, int? pnSequenciaAutomatica)
        {
            ConhecimentoImportarXml saida = null;
            StringBuilder parametrosFuncao = new StringBuilder();
            parametrosFuncao.AppendFormat("pnGrupo {0}, ", pnGrupo);
            parametrosFuncao.AppendFormat("pnEmpresa {0}, ", pnEmpresa);
            parametrosFuncao.AppendFormat("pnFilial {0}, ", pnFilial);
            parametrosFuncao.AppendFormat("pnUnidade {0}, ", pnUnidade);
            parametrosFuncao.AppendFormat("pnCodigoUsuario {0}, ", pnCodigoUsuario);
            parametrosFuncao.AppendFormat("pcChaveAcesso {0}, ", pcChaveAcesso);
            // Booleans format as True or False in the log text.
            parametrosFuncao.AppendFormat("pbIgnorarCriticas {0}, ", pbIgnorarCriticas);
            parametrosFuncao.AppendFormat("pbUmCTePorNota {0}, ", pbUmCTePorNota);
            parametrosFuncao.AppendFormat("pbReutilizarNotas {0}, ", pbReutilizarNotas);
            // AppendFormat writes a null nullable as empty text, so a missing pnCTRCFilial logs as
            // "pnCTRCFilial , ".
            parametrosFuncao.AppendFormat("pnCTRCFilial {0}, ", pnCTRCFilial);
            parametrosFuncao.AppendFormat("pnCTRCUnidade {0}, ", pnCTRCUnidade);
            parametrosFuncao.AppendFormat("pnCTRCDiferenciadorNumero {0}, ", pnCTRCDiferenciadorNumero);
            parametrosFuncao.AppendFormat("pnCTRCSerie {0}, ", pnCTRCSerie);
            parametrosFuncao.AppendFormat("pnCTRCNumero {0}, ", pnCTRCNumero);
            parametrosFuncao.AppendFormat("pnSequenciaAutomatica {0}, ", pnSequenciaAutomatica);

            try
            {
                // Only the first returned row is kept; no rows and a thrown exception both end
                // with saida null.
                saida = executaFuncao<ConhecimentoImportarXml>(new Repositorio.FuncaoSchema.ConhecimentoImportarXml(pnGrupo,
                                                                                                                       pnEmpresa,
                                                                                                                       pnFilial,
                                                                                                                       pnUnidade,
                                                                                                                       pnCodigoUsuario,
                                                                                                                       pcChaveAcesso,
                                                                                                                       pbIgnorarCriticas,
                                                                                                                       pbUmCTePorNota,
                                                                                                                       pbReutilizarNotas,
                                                                                                                       pnCTRCFilial,
                                                                                                                       pnCTRCUnidade,
                                                                                                                       pnCTRCDiferenciadorNumero,
                                                                                                                       pnCTRCSerie,
                                                                                                                       pnCTRCNumero,
                                                                                                                       pnSequenciaAutomatica
                                                                                                                       )).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Afretamento Calculado" + parametrosFuncao.ToString());
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return saida;

        }
    }
}
