/*
 * Generates an export file from a stored report definition and returns an ArquivoExportacao that
 * holds the rendered stream, the file name, the empty and error flags and, when EDI is enabled,
 * the key of the EDI lot. Each method opens a transaction and loads the report record, its latest
 * upload and the parameter rows. It then creates or reuses an EDI lot, builds the parameter
 * values, resolves the database connection and asks a renderer for exactly one document. The
 * methods ending in 2 send that request to the WebRPT web service at a configured address, while
 * the overrides call BLL.RPT.Imprimir in process. The generation methods take schedule parameters
 * and a file name from the caller; the regeneration methods read both from a stored status record.
 * Exceptions raised inside the main try are logged, rolled back and reported through the result's
 * flags instead of being rethrown.
 */
using DrateVio.Helpers.Extension;
using BLL.WebRPT;
using DAL;
using DAL.Repositorio;
using DAL.Repositorio.Arquivo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using Util;

namespace BLL.Service.ElleRexDocumento
{
    /// <summary>
    /// Declares no fields, so every call builds its own transaction, repositories, lot object and
    /// result, and no state carries over from one export to the next. gerarArquivo and
    /// regerarArquivo override members of Exportacao. gerarArquivo2 and regerarArquivo2 have the
    /// same parameter lists but render through the WebRPT service proxy instead.
    /// </summary>
    public class RPT : Exportacao
    {
        /// <summary>
        /// Generates the file for one schedule run through the WebRPT service. The steps run in
        /// this order: load the parameters and the report, create the EDI lot if one is wanted,
        /// build the parameter values using the lot's sequence, resolve the connection, call the
        /// service, then commit. When ishorarioNaoExecutado is true, no lot is created and nothing
        /// is rendered; the method commits and returns an empty, error-free result. The transaction
        /// begins outside the try, so a failure in begin itself reaches the caller.
        /// </summary>
        public ArquivoExportacao gerarArquivo2(Model.ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario, string nomeArquivo, bool ishorarioNaoExecutado, DateTime? datahora)
        {
            ArquivoExportacao arquivoExportacao = new ArquivoExportacao();
            Logger.Logger.debug(ToString(), @"inicio da Geração do RPT");
            // The same transaction object is passed to every repository below. It is committed
            // only after a successful render or a skipped run, and it is rolled back in both catch
            // blocks.
            ITransacao transacao = new Transacao().begin();
            // Stays null unless a lot is inserted. The outer catch checks for null because an
            // exception can occur before the lot is created.
            LoteExportacaoEdi loteExportacaoEdi = null;
            Model.LoteExportacaoEdi v_loteExportacaoEdi = new Model.LoteExportacaoEdi();
            // Sequence 0 marks that no lot exists. This value is passed to atribuiValorParametros
            // whenever EDI is off or the run is skipped.
            v_loteExportacaoEdi.sequencia = 0;
            try
            {
                // Repositorio
                DAL.Repositorio.Arquivo.RelatorioUpload _relatorioUpload = new DAL.Repositorio.Arquivo.RelatorioUpload(transacao);
                DAL.Repositorio.Arquivo.Relatorio _relatorio = new DAL.Repositorio.Arquivo.Relatorio(transacao);
                //Parametros
                List<Model.ExportacaoDocumentoHorarioParametro> parametrosHorarios = new DAL.Repositorio.ExportacaoDocumentoHorarioParametro(transacao).parametrosHorarios(exportacaoDocumentoHorario.id);
                Logger.Logger.debug(ToString(), "Buscando relatório", "Código = " + exportacaoDocumento.idRelatorio_id);
                // Calling .Value on a null idRelatorio_id throws InvalidOperationException. The
                // outer catch turns that into erro = true before any lot is created.
                Model.Arquivo.Relatorio relatorio = _relatorio.get(exportacaoDocumento.idRelatorio_id.Value);
                // Only the latest uploaded version is used. Its bytes are sent as the report file,
                // and its id is recorded on the result as idRelatorioUpload.
                Model.Arquivo.RelatorioUpload relatorioUpload = _relatorioUpload.buscaUltimaVersao(exportacaoDocumento.idRelatorio_id.Value);
                WebRPT.WebRPT wService = new WebRPT.WebRPT();
                // The configured URLWEBRPT value is concatenated directly with the endpoint file
                // name. It therefore needs its own trailing path separator; without one, the file
                // name is joined onto the last path segment.
                UriBuilder uriWebRpt = new UriBuilder(Logger.Logger.buscaParametro("URLWEBRPT") + "WebRPT.asmx");
                wService.Url = uriWebRpt.Uri.AbsoluteUri;
                // 10 * 60 * 1000 = 600000 milliseconds, which is the value the proxy's Timeout
                // property takes.
                wService.Timeout = 10 * 60 * 1000; //10 minutos
                Logger.Logger.debug(ToString(), "Gerando relatório", "URL WebRpt = " + wService.Url);
                Logger.Logger.debug(ToString(), "Gerando relatório", "RPT = " + relatorio.nomeRelatorio + "Versão = " + relatorioUpload.id);
                //Ajustando extenção do nome do arquivo
                string nomeArquivoPDF = nomeArquivo;
                // Only a .pdf name keeps its form. For example, "relatorio.csv" gives ".CSV",
                // which is not ".PDF", so the name becomes "relatorio.txt". A name with no
                // extension, such as "relatorio", also becomes "relatorio.txt". "Saida.Pdf"
                // upper-cases to ".PDF" and is left as is. GetFileNameWithoutExtension also drops
                // any directory part of the name.
                if (Path.GetExtension(nomeArquivo).ToUpper() != ".PDF")
                {
                    nomeArquivoPDF = Path.GetFileNameWithoutExtension(nomeArquivo) + ".txt";
                }
                //Verificando se foi escolhido para gerar edi                
                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1 && !ishorarioNaoExecutado)
                {
                    loteExportacaoEdi = new LoteExportacaoEdi();
                    v_loteExportacaoEdi.grupo = exportacaoDocumento.grupo;
                    v_loteExportacaoEdi.empresa_id = exportacaoDocumento.empresa;
                    // The sequence is requested for the grupo and empresa pair before the insert.
                    // Together, grupo, empresa and sequencia are the values copied onto the result
                    // so the caller can link the file to this lot.
                    v_loteExportacaoEdi.sequencia = loteExportacaoEdi.sequence(exportacaoDocumento.grupo, exportacaoDocumento.empresa);
                    v_loteExportacaoEdi.filial = exportacaoDocumento.filial;
                    v_loteExportacaoEdi.unidade_id = exportacaoDocumento.unidade;
                    v_loteExportacaoEdi.dtinc = DateTime.Now;
                    // When the document has no inclusion user, user id 1 is recorded on the lot.
                    v_loteExportacaoEdi.usuarioInclusao_id = exportacaoDocumento.usuarioInclusao != null ? exportacaoDocumento.usuarioInclusao.Value : 1;
                    v_loteExportacaoEdi.nomeArquivo = nomeArquivo;
                    v_loteExportacaoEdi.origem = (int)Model.LoteExportacaoEdi.tipoOrigem.AutomacaoEmarketingDocumento;
                    v_loteExportacaoEdi.tipoArquivo = exportacaoDocumento.tipoArquivo;
                    v_loteExportacaoEdi.tipoGeracao = (int)Model.LoteExportacaoEdi.tiposGeracao.PELVIVIO;
                    v_loteExportacaoEdi.situacao = (int)Model.LoteExportacaoEdi.situacoes.EmProcessamento;
                    // The lot is stored with situation EmProcessamento. It is constructed without
                    // the transaction object, and the failure paths remove it by calling deletar
                    // as well as rolling back.
                    loteExportacaoEdi.inserir(v_loteExportacaoEdi);
                }
                // Replaces the ArquivoExportacao created at the start of the method. This is why
                // the lot and report fields are assigned only afterwards. The sequence passed in
                // is 0 when no lot was inserted.
                arquivoExportacao = atribuiValorParametros(exportacaoDocumento, exportacaoDocumentoHorario, parametrosHorarios, nomeArquivo, v_loteExportacaoEdi.sequencia, datahora);
                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1 && !ishorarioNaoExecutado)
                {
                    arquivoExportacao.grupoLoteExportacaoEDI = exportacaoDocumento.grupo;
                    arquivoExportacao.empresaLoteExportacaoEDI = exportacaoDocumento.empresa;
                    arquivoExportacao.idLoteExportacaoEDI = v_loteExportacaoEdi.sequencia;
                }
                // The report ids are taken from the upload record, so they describe the exact
                // version that was rendered.
                arquivoExportacao.idRelatorio = relatorioUpload.idRelatorio_id;
                arquivoExportacao.idRelatorioUpload = relatorioUpload.id;

                // Dados da Conexão
                if (!ishorarioNaoExecutado)
                {
                    // This connection is what the renderer uses to run the report's queries. It is
                    // independent of the transaction used for the repositories.
                    ConexaoBD mConnection = new ConexaoBD();
                    // Connection details are chosen in three ways. A named alternative ODBC entry
                    // found as a DSN uses that entry's values. A name that is not found as a DSN
                    // is used as the server host, together with the document's other alternative
                    // fields. A missing name falls back to the application's Context connection
                    // string.
                    if (!string.IsNullOrEmpty(exportacaoDocumento.odbcAlternAtivoNome))
                    {
                        Connection pDocumento = ODBC.findDSN(exportacaoDocumento.odbcAlternAtivoNome);
                        // The Found flag decides whether the DSN's own host, port, database and
                        // credentials are used, or the values stored on the document.
                        if (pDocumento.Found)
                        {
                            mConnection.servidor = pDocumento.Host;
                            mConnection.porta = pDocumento.Port.ToString();
                            mConnection.banco = pDocumento.Database;
                            mConnection.usuario = pDocumento.Username;
                            mConnection.senha = pDocumento.Password;
                        }
                        else
                        {
                            // When the DSN lookup fails, the same text is used as the server name,
                            // so odbcAlternAtivoNome can hold either a DSN name or a host.
                            mConnection.servidor = exportacaoDocumento.odbcAlternAtivoNome;
                            mConnection.porta = exportacaoDocumento.odbcAlternAtivoPorta.ToString();
                            mConnection.banco = exportacaoDocumento.odbcAlternAtivoNomeDataBase;
                            mConnection.usuario = exportacaoDocumento.odbcAlternAtivoUsuario;
                            mConnection.senha = exportacaoDocumento.odbcAlternAtivoSenha;
                        }
                    }
                    else
                    {
                        // Takes the configured "Context" connection string and splits it into
                        // host, port, database and user fields. The indexer yields null when that
                        // entry is missing, so ToString throws and the outer catch reports the
                        // failure.
                        Connection pDocumento = ConnectionString.BuscaDados(System.Configuration.ConfigurationManager.ConnectionStrings["Context"].ToString());
                        mConnection.servidor = pDocumento.Host;
                        mConnection.porta = pDocumento.Port.ToString();
                        mConnection.banco = pDocumento.Database;
                        mConnection.usuario = pDocumento.Username;
                        mConnection.senha = pDocumento.Password;
                    }

                    //Imp Itens
                    List<ImpItem> impItens = new List<ImpItem>();
                    // Exactly one output item is requested. That is why the response is later read
                    // with First.
                    impItens.Add(new ImpItem()
                    {
                        nomePDF = nomeArquivoPDF,
                        paramList = arquivoExportacao.RPTValoresParametros().ToArray()
                    }
                        );

                    //Rpts
                    List<BLL.WebRPT.Rpt> rpts = new List<BLL.WebRPT.Rpt>();
                    // The report's file content travels inside the request, so the service does
                    // not need its own copy of the upload. The report name fills both nome and
                    // caminhoRPT.
                    rpts.Add(new BLL.WebRPT.Rpt()
                    {
                        nome = relatorio.nomeRelatorio,
                        arquivoRPT = relatorioUpload.conteudoArquivo,
                        caminhoRPT = relatorio.nomeRelatorio,
                        conexaoBD = mConnection,
                        impList = impItens.ToArray()
                    }
                        );

                    //solicitação do relatório
                    SolicImp aenviar = new SolicImp();
                    // The request version is the fixed text "1.00".
                    aenviar.versao = "1.00";
                    aenviar.RPT = rpts.ToArray();

                    RetSolicImp ret = null;

                    try
                    {
                        // This call blocks for up to the timeout set above. Transport failures
                        // surface as WebException and are handled by the catch below.
                        ret = wService.GerarPDF(aenviar);

                        // A non-success status raises a plain Exception, not a WebException. It
                        // bypasses the inner catch and reaches the outer one, which deletes the
                        // lot, rolls back and uses the service message as the error text.
                        if (ret.situacaoProcessamento != WebRPT.Enum.SituacaoProcessamento.Sucesso)
                        {
                            throw new Exception(ret.mensagemRespota);
                        }

                        // Reads the only item that was requested. If retImpList is empty, First
                        // throws InvalidOperationException, which the outer catch handles.
                        arquivoExportacao.arquivo = new MemoryStream(ret.retImpList.First().arquivoGerado);
                        arquivoExportacao.nomeArquivo = nomeArquivo;

                        // The empty flag follows the record count, not the byte length. A count of
                        // 0, or any negative count, marks the file as empty even though a stream
                        // is still attached, while a count of 5 marks it as not empty.
                        if (ret.retImpList.First().quantidadeRegistro <= 0)
                        {
                            arquivoExportacao.arquivoVazio = true;
                        }
                        else
                        {
                            arquivoExportacao.arquivoVazio = false;
                        }
                        arquivoExportacao.erro = false;
                        // This is the only commit on the render path. It runs after every field of
                        // the result has been filled.
                        transacao.commit();
                    }
                    catch (WebException webE)
                    {
                        // A connection failure produces a message that names the service address.
                        // Any other WebException status gets the generic export message followed
                        // by the exception text.
                        if (webE.Status == WebExceptionStatus.ConnectFailure)
                        {
                            arquivoExportacao.erroImportacao = "Não foi possivel se conectar no Web Service " + wService.Url;
                            Logger.Logger.error(ToString(), arquivoExportacao.erroImportacao, webE.ToString());
                        }
                        else
                        {
                            Logger.Logger.error(ToString(), webE);
                            arquivoExportacao.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + webE.Message;
                        }
                        if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1 && !ishorarioNaoExecutado)
                        {
                            // No null check is needed here, because this guard matches the one
                            // that created the lot.
                            loteExportacaoEdi.deletar(v_loteExportacaoEdi);
                        }
                        // After the rollback, the lot key fields are cleared so that the caller
                        // does not record a link to a lot that was just deleted.
                        transacao.rollback();
                        arquivoExportacao.erro = true;
                        arquivoExportacao.nomeArquivo = nomeArquivo;
                        arquivoExportacao.grupoLoteExportacaoEDI = null;
                        arquivoExportacao.empresaLoteExportacaoEDI = null;
                        arquivoExportacao.idLoteExportacaoEDI = null;
                    }
                }
                else
                {
                    // Path for a schedule marked as not executed. No lot exists and no render
                    // happens; the result is flagged as empty with no error and a blank error
                    // text, and the transaction is committed.
                    arquivoExportacao.nomeArquivo = nomeArquivo;
                    arquivoExportacao.grupoLoteExportacaoEDI = null;
                    arquivoExportacao.empresaLoteExportacaoEDI = null;
                    arquivoExportacao.idLoteExportacaoEDI = null;
                    arquivoExportacao.erroImportacao = "";
                    arquivoExportacao.arquivoVazio = true;
                    arquivoExportacao.erro = false;
                    transacao.commit();
                }
            }
            catch (Exception e)
            {
                // loteExportacaoEdi is null when the failure happened before the lot was created.
                // The null check makes sure deletar runs only on a lot that this call inserted.
                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1 && !ishorarioNaoExecutado && loteExportacaoEdi != null)
                {
                    loteExportacaoEdi.deletar(v_loteExportacaoEdi);
                }
                Logger.Logger.error(ToString(), e);
                transacao.rollback();
                arquivoExportacao.erro = true;
                // The exception message is added to the generic text so that the caller can show
                // why the export failed.
                arquivoExportacao.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + e.Message;
                arquivoExportacao.nomeArquivo = nomeArquivo;
                arquivoExportacao.grupoLoteExportacaoEDI = null;
                arquivoExportacao.empresaLoteExportacaoEDI = null;
                arquivoExportacao.idLoteExportacaoEDI = null;
            }
            // Returned on every path handled inside the try. Callers must inspect erro and
            // arquivoVazio, because handled failures are not rethrown.
            return arquivoExportacao;
        }

        /// <summary>
        /// Regenerates a file from a stored execution status through the WebRPT service. The file
        /// name and parameter values come from that status record, not from the caller. The
        /// schedule-skip flag does not exist here, so a render is always attempted. An EDI lot
        /// already recorded on the status is reused, and a new lot is inserted only when none was
        /// recorded.
        /// </summary>
        public ArquivoExportacao regerarArquivo2(Model.ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatus)
        {
            ArquivoExportacao arquivoExportacao = new ArquivoExportacao();
            Logger.Logger.debug(ToString(), @"inicio da Geração do RPT");
            ITransacao transacao = new Transacao().begin();
            LoteExportacaoEdi loteExportacaoEdi = null;
            Model.LoteExportacaoEdi v_loteExportacaoEdi = new Model.LoteExportacaoEdi();
            v_loteExportacaoEdi.sequencia = 0;
            try
            {
                //Repositorio
                DAL.Repositorio.Arquivo.RelatorioUpload _relatorioUpload = new DAL.Repositorio.Arquivo.RelatorioUpload(transacao);
                DAL.Repositorio.Arquivo.Relatorio _relatorio = new DAL.Repositorio.Arquivo.Relatorio(transacao);
                //Parametros
                List<Model.ExportacaoDocumentoDestinoHorarioStatusParametro> parametros = new DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus(transacao).buscaParametrosRegeracao(exportacaoDocumentoDestinoHorarioStatus.id);
                Logger.Logger.debug(ToString(), "Buscando relatório", "Código = " + exportacaoDocumento.idRelatorio_id);
                Model.Arquivo.Relatorio relatorio = _relatorio.get(exportacaoDocumento.idRelatorio_id);
                Model.Arquivo.RelatorioUpload relatorioUpload = _relatorioUpload.buscaUltimaVersao(exportacaoDocumento.idRelatorio_id.Value);
                WebRPT.WebRPT wService = new WebRPT.WebRPT();
                UriBuilder uriWebRpt = new UriBuilder(Logger.Logger.buscaParametro("URLWEBRPT") + "WebRPT.asmx");
                wService.Url = uriWebRpt.Uri.AbsoluteUri;
                wService.Timeout = 10 * 60 * 1000; //10 minutos
                Logger.Logger.debug(ToString(), "Gerando relatório", "URL WebRpt = " + wService.Url);
                Logger.Logger.debug(ToString(), "Gerando relatório", "RPT = " + relatorio.nomeRelatorio + "Versão = " + relatorioUpload.id);
                //Ajustando extenção do nome do arquivo
                string nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;
                string nomeArquivoPDF = nomeArquivo;
                if (Path.GetExtension(nomeArquivo).ToUpper() != ".PDF")
                {
                    nomeArquivoPDF = Path.GetFileNameWithoutExtension(nomeArquivo) + ".txt";
                }
                //Verificando se foi escolhido para gerar edi
                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1)
                {
                    // Reuses an existing lot. Its key is taken from the status, falling back to
                    // the document's grupo and empresa when the status lacks them. get then
                    // replaces v_loteExportacaoEdi with the stored record, so the later fields
                    // come from the database.
                    if (exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI != null)
                    {
                        loteExportacaoEdi = new LoteExportacaoEdi();
                        v_loteExportacaoEdi.grupo = exportacaoDocumentoDestinoHorarioStatus.grupoLoteExportacaoEDI != null ? exportacaoDocumentoDestinoHorarioStatus.grupoLoteExportacaoEDI.Value : exportacaoDocumento.grupo;
                        v_loteExportacaoEdi.empresa_id = exportacaoDocumentoDestinoHorarioStatus.empresaLoteExportacaoEDI != null ? exportacaoDocumentoDestinoHorarioStatus.empresaLoteExportacaoEDI.Value : exportacaoDocumento.empresa;
                        // The fallback to 0 cannot occur, because this block only runs when
                        // idLoteExportacaoEDI is not null.
                        v_loteExportacaoEdi.sequencia = exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI != null ? exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI.Value : 0;
                        v_loteExportacaoEdi = loteExportacaoEdi.get(v_loteExportacaoEdi.key());
                    }
                }

                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1)
                {
                    // A new lot is built only when the status had none, using the same field rules
                    // as the generation methods. This branch and the previous one never both run
                    // in one call.
                    if (exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI == null)
                    {
                        loteExportacaoEdi = new LoteExportacaoEdi();
                        v_loteExportacaoEdi.grupo = exportacaoDocumento.grupo;
                        v_loteExportacaoEdi.empresa_id = exportacaoDocumento.empresa;
                        v_loteExportacaoEdi.sequencia = loteExportacaoEdi.sequence(exportacaoDocumento.grupo, exportacaoDocumento.empresa);
                        v_loteExportacaoEdi.filial = exportacaoDocumento.filial;
                        v_loteExportacaoEdi.unidade_id = exportacaoDocumento.unidade;
                        v_loteExportacaoEdi.dtinc = DateTime.Now;
                        v_loteExportacaoEdi.usuarioInclusao_id = exportacaoDocumento.usuarioInclusao != null ? exportacaoDocumento.usuarioInclusao.Value : 1;
                        v_loteExportacaoEdi.nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;
                        v_loteExportacaoEdi.origem = (int)Model.LoteExportacaoEdi.tipoOrigem.AutomacaoEmarketingDocumento;
                        v_loteExportacaoEdi.tipoArquivo = exportacaoDocumento.tipoArquivo;
                        v_loteExportacaoEdi.tipoGeracao = (int)Model.LoteExportacaoEdi.tiposGeracao.PELVIVIO;
                        v_loteExportacaoEdi.situacao = (int)Model.LoteExportacaoEdi.situacoes.EmProcessamento;
                        loteExportacaoEdi.inserir(v_loteExportacaoEdi);
                    }                    
                }
                // Builds the result only from the stored parameter rows. Unlike generation, no lot
                // sequence is passed in.
                arquivoExportacao = atribuiValorParametrosRegeracao(parametros);
                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1)
                {
                    // Reads the key from v_loteExportacaoEdi, which covers both cases: the reused
                    // lot loaded by get, and the new one just inserted.
                    arquivoExportacao.grupoLoteExportacaoEDI = v_loteExportacaoEdi.grupo;
                    arquivoExportacao.empresaLoteExportacaoEDI = v_loteExportacaoEdi.empresa_id;
                    arquivoExportacao.idLoteExportacaoEDI = v_loteExportacaoEdi.sequencia;
                }
                arquivoExportacao.idRelatorio = relatorioUpload.idRelatorio_id;
                arquivoExportacao.idRelatorioUpload = relatorioUpload.id;

                // Dados da Conexão
                ConexaoBD mConnection = new ConexaoBD();
                if (!string.IsNullOrEmpty(exportacaoDocumento.odbcAlternAtivoNome))
                {
                    Connection pDocumento = ODBC.findDSN(exportacaoDocumento.odbcAlternAtivoNome);
                    if (pDocumento.Found)
                    {
                        mConnection.servidor = pDocumento.Host;
                        mConnection.porta = pDocumento.Port.ToString();
                        mConnection.banco = pDocumento.Database;
                        mConnection.usuario = pDocumento.Username;
                        mConnection.senha = pDocumento.Password;
                    }
                    else
                    {
                        mConnection.servidor = exportacaoDocumento.odbcAlternAtivoNome;
                        mConnection.porta = exportacaoDocumento.odbcAlternAtivoPorta.ToString();
                        mConnection.banco = exportacaoDocumento.odbcAlternAtivoNomeDataBase;
                        mConnection.usuario = exportacaoDocumento.odbcAlternAtivoUsuario;
                        mConnection.senha = exportacaoDocumento.odbcAlternAtivoSenha;
                    }
                }
                else
                {
                    Connection pDocumento = ConnectionString.BuscaDados(System.Configuration.ConfigurationManager.ConnectionStrings["Context"].ToString());
                    mConnection.servidor = pDocumento.Host;
                    mConnection.porta = pDocumento.Port.ToString();
                    mConnection.banco = pDocumento.Database;
                    mConnection.usuario = pDocumento.Username;
                    mConnection.senha = pDocumento.Password;
                }

                //Imp Itens
                List<ImpItem> impItens = new List<ImpItem>();
                impItens.Add(new ImpItem()
                {
                    nomePDF = nomeArquivoPDF,
                    paramList = arquivoExportacao.RPTValoresParametros().ToArray()
                }
                    );

                //Rpts
                List<BLL.WebRPT.Rpt> rpts = new List<BLL.WebRPT.Rpt>();
                rpts.Add(new BLL.WebRPT.Rpt()
                {
                    nome = relatorio.nomeRelatorio,
                    arquivoRPT = relatorioUpload.conteudoArquivo,
                    caminhoRPT = relatorio.nomeRelatorio,
                    conexaoBD = mConnection,
                    impList = impItens.ToArray()
                }
                    );

                //solicitação do relatório
                SolicImp aenviar = new SolicImp();
                aenviar.versao = "1.00";
                aenviar.RPT = rpts.ToArray();

                RetSolicImp ret = null;

                try
                {
                    // A non-success status throws a plain Exception that goes to the outer catch.
                    // Only transport errors stay in the WebException catch.
                    ret = wService.GerarPDF(aenviar);

                    if (ret.situacaoProcessamento != WebRPT.Enum.SituacaoProcessamento.Sucesso)
                    {
                        throw new Exception(ret.mensagemRespota);
                    }

                    arquivoExportacao.arquivo = new MemoryStream(ret.retImpList.First().arquivoGerado);
                    arquivoExportacao.nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;

                    if (ret.retImpList.First().quantidadeRegistro <= 0)
                    {
                        arquivoExportacao.arquivoVazio = true;
                    }
                    else
                    {
                        arquivoExportacao.arquivoVazio = false;
                    }
                    arquivoExportacao.erro = false;
                    transacao.commit();
                }
                catch (WebException webE)
                {
                    if (webE.Status == WebExceptionStatus.ConnectFailure)
                    {
                        arquivoExportacao.erroImportacao = "Não foi possivel se conectar no Web Service " + wService.Url;
                        Logger.Logger.error(ToString(), arquivoExportacao.erroImportacao, webE.ToString());
                    }
                    else
                    {
                        Logger.Logger.error(ToString(), webE);
                        arquivoExportacao.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + webE.Message;
                    }
                    // Only a lot inserted by this call is deleted. A reused lot, recognised by an
                    // id already on the status, is kept even when regeneration fails.
                    if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1 && exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI == null)
                    {
                        loteExportacaoEdi.deletar(v_loteExportacaoEdi);
                    }
                    transacao.rollback();
                    arquivoExportacao.erro = true;
                    arquivoExportacao.nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;
                    arquivoExportacao.grupoLoteExportacaoEDI = null;
                    arquivoExportacao.empresaLoteExportacaoEDI = null;
                    arquivoExportacao.idLoteExportacaoEDI = null;
                }

            }
            catch (Exception e)
            {
                // Requires a null status lot id, so an existing lot is never removed. Also
                // requires a non-null loteExportacaoEdi, which covers failures that happen before
                // any lot work.
                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1 && loteExportacaoEdi != null && exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI == null)
                {
                    loteExportacaoEdi.deletar(v_loteExportacaoEdi);
                }
                Logger.Logger.error(ToString(), e);
                transacao.rollback();
                arquivoExportacao.erro = true;
                arquivoExportacao.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + e.Message;
                // The error result still carries the stored file name, so the caller can associate
                // the failure with the same status entry.
                arquivoExportacao.nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;
                arquivoExportacao.grupoLoteExportacaoEDI = null;
                arquivoExportacao.empresaLoteExportacaoEDI = null;
                arquivoExportacao.idLoteExportacaoEDI = null;
            }
            return arquivoExportacao;
        }

        /// <summary>
        /// Generates the file for one schedule run using the same lot, parameter and connection
        /// steps as gerarArquivo2. Instead of calling the web service, it builds a Model.RPT
        /// request and passes it to BLL.RPT.Imprimir. No service address or timeout is involved,
        /// and the report is identified by ids rather than by sending its bytes.
        /// </summary>
        public override ArquivoExportacao gerarArquivo(Model.ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario, string nomeArquivo, bool ishorarioNaoExecutado, DateTime? datahora)
        {
            ArquivoExportacao arquivoExportacao = new ArquivoExportacao();
            Logger.Logger.debug(ToString(), @"inicio da Geração do RPT");
            ITransacao transacao = new Transacao().begin();
            LoteExportacaoEdi loteExportacaoEdi = null;
            Model.LoteExportacaoEdi v_loteExportacaoEdi = new Model.LoteExportacaoEdi();
            v_loteExportacaoEdi.sequencia = 0;
            try
            {
                // Repositorio
                DAL.Repositorio.Arquivo.RelatorioUpload _relatorioUpload = new DAL.Repositorio.Arquivo.RelatorioUpload(transacao);
                DAL.Repositorio.Arquivo.Relatorio _relatorio = new DAL.Repositorio.Arquivo.Relatorio(transacao);
                //Parametros
                List<Model.ExportacaoDocumentoHorarioParametro> parametrosHorarios = new DAL.Repositorio.ExportacaoDocumentoHorarioParametro(transacao).parametrosHorarios(exportacaoDocumentoHorario.id);
                Logger.Logger.debug(ToString(), "Buscando relatório", "Código = " + exportacaoDocumento.idRelatorio_id);
                // A null idRelatorio_id fails no later than the .Value call on the next line. The
                // outer catch handles that exception.
                Model.Arquivo.Relatorio relatorio = _relatorio.get(exportacaoDocumento.idRelatorio_id);
                Model.Arquivo.RelatorioUpload relatorioUpload = _relatorioUpload.buscaUltimaVersao(exportacaoDocumento.idRelatorio_id.Value);
                Logger.Logger.debug(ToString(), "Gerando relatório", "RPT = " + relatorio.nomeRelatorio + "Versão = " + relatorioUpload.id);

                //Ajustando extenção do nome do arquivo
                string nomeArquivoPDF = nomeArquivo;
                if (Path.GetExtension(nomeArquivo).ToUpper() != ".PDF")
                {
                    nomeArquivoPDF = Path.GetFileNameWithoutExtension(nomeArquivo) + ".txt";
                }
                //Verificando se foi escolhido para gerar edi                
                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1 && !ishorarioNaoExecutado)
                {
                    loteExportacaoEdi = new LoteExportacaoEdi();
                    v_loteExportacaoEdi.grupo = exportacaoDocumento.grupo;
                    v_loteExportacaoEdi.empresa_id = exportacaoDocumento.empresa;
                    v_loteExportacaoEdi.sequencia = loteExportacaoEdi.sequence(exportacaoDocumento.grupo, exportacaoDocumento.empresa);
                    v_loteExportacaoEdi.filial = exportacaoDocumento.filial;
                    v_loteExportacaoEdi.unidade_id = exportacaoDocumento.unidade;
                    v_loteExportacaoEdi.dtinc = DateTime.Now;
                    v_loteExportacaoEdi.usuarioInclusao_id = exportacaoDocumento.usuarioInclusao != null ? exportacaoDocumento.usuarioInclusao.Value : 1;
                    v_loteExportacaoEdi.nomeArquivo = nomeArquivo;
                    v_loteExportacaoEdi.origem = (int)Model.LoteExportacaoEdi.tipoOrigem.AutomacaoEmarketingDocumento;
                    v_loteExportacaoEdi.tipoArquivo = exportacaoDocumento.tipoArquivo;
                    v_loteExportacaoEdi.tipoGeracao = (int)Model.LoteExportacaoEdi.tiposGeracao.PELVIVIO;
                    v_loteExportacaoEdi.situacao = (int)Model.LoteExportacaoEdi.situacoes.EmProcessamento;
                    loteExportacaoEdi.inserir(v_loteExportacaoEdi);
                }
                // Receives the lot sequence, or 0 when no lot was inserted. Its result then
                // replaces the ArquivoExportacao created at the start of the method.
                arquivoExportacao = atribuiValorParametros(exportacaoDocumento, exportacaoDocumentoHorario, parametrosHorarios, nomeArquivo, v_loteExportacaoEdi.sequencia, datahora);
                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1 && !ishorarioNaoExecutado)
                {
                    arquivoExportacao.grupoLoteExportacaoEDI = exportacaoDocumento.grupo;
                    arquivoExportacao.empresaLoteExportacaoEDI = exportacaoDocumento.empresa;
                    arquivoExportacao.idLoteExportacaoEDI = v_loteExportacaoEdi.sequencia;
                }
                arquivoExportacao.idRelatorio = relatorioUpload.idRelatorio_id;
                arquivoExportacao.idRelatorioUpload = relatorioUpload.id;

                // Dados da Conexão
                if (!ishorarioNaoExecutado)
                {
                    // Filled with the same three-way choice as the ConexaoBD in the web service
                    // methods, but using the Model.RPT type that Imprimir accepts.
                    Model.RPT.ConexaoBancoDados conexaoBancoDados = new Model.RPT.ConexaoBancoDados();
                    if (!string.IsNullOrEmpty(exportacaoDocumento.odbcAlternAtivoNome))
                    {
                        Connection pDocumento = ODBC.findDSN(exportacaoDocumento.odbcAlternAtivoNome);
                        if (pDocumento.Found)
                        {
                            conexaoBancoDados.servidor = pDocumento.Host;
                            conexaoBancoDados.porta = pDocumento.Port.ToString();
                            conexaoBancoDados.banco = pDocumento.Database;
                            conexaoBancoDados.usuario = pDocumento.Username;
                            conexaoBancoDados.senha = pDocumento.Password;
                        }
                        else
                        {
                            conexaoBancoDados.servidor = exportacaoDocumento.odbcAlternAtivoNome;
                            conexaoBancoDados.porta = exportacaoDocumento.odbcAlternAtivoPorta.ToString();
                            conexaoBancoDados.banco = exportacaoDocumento.odbcAlternAtivoNomeDataBase;
                            conexaoBancoDados.usuario = exportacaoDocumento.odbcAlternAtivoUsuario;
                            conexaoBancoDados.senha = exportacaoDocumento.odbcAlternAtivoSenha;
                        }
                    }
                    else
                    {
                        Connection pDocumento = ConnectionString.BuscaDados(System.Configuration.ConfigurationManager.ConnectionStrings["Context"].ToString());
                        conexaoBancoDados.servidor = pDocumento.Host;
                        conexaoBancoDados.porta = pDocumento.Port.ToString();
                        conexaoBancoDados.banco = pDocumento.Database;
                        conexaoBancoDados.usuario = pDocumento.Username;
                        conexaoBancoDados.senha = pDocumento.Password;
                    }

                    //solicitação do relatório
                    try
                    {
                        // The report is referenced by report id and upload id instead of file
                        // content, so the renderer finds the version on its own.
                        Model.RPT.RPT _rpt = new Model.RPT.RPT();
                        _rpt.idRelatorio = relatorioUpload.idRelatorio_id;
                        _rpt.idRelatorioUpload = relatorioUpload.id;
                        _rpt.conexaoBancoDados = conexaoBancoDados;
                        _rpt.nomeArquivoPDF = nomeArquivoPDF;
                        // Uses RPTValoresParametrosNovo, the parameter form that Model.RPT.RPT
                        // expects, rather than the array used by the web service request.
                        _rpt.parametros = arquivoExportacao.RPTValoresParametrosNovo();
                        // The output type follows the same extension test as the output name. For
                        // example, "lista.csv" is rendered as Texto, and "lista.PDF" is rendered
                        // as PDF.
                        if (Path.GetExtension(nomeArquivo).ToUpper() != ".PDF")
                        {
                            _rpt.tipoArquivo = Model.RPT.tipoGeracao.Texto;
                        }
                        else
                        {
                            _rpt.tipoArquivo = Model.RPT.tipoGeracao.PDF;
                        }
                        Model.RPT.SolicitacaoImpressao mSolicitacao = new Model.RPT.SolicitacaoImpressao();
                        mSolicitacao.rpts.Add(_rpt);
                        BLL.RPT.Imprimir _imprimir = new BLL.RPT.Imprimir();
                        // Runs in process and returns an overall status plus one entry per
                        // document. Both levels are checked before the file is used.
                        Model.RPT.RetornoImpressao retorno = _imprimir.imprimir(mSolicitacao);
                        // An overall status other than Processado throws a plain Exception with
                        // the renderer's message, which the outer catch records as the error text.
                        if (retorno.situacaoProcessamentoDocumentos != Model.RPT.SituacaoProcessamento.Processado)
                        {
                            throw new Exception(retorno.mensagemResposta);
                        }
                        // Exactly one RPT was added to the request, so the first entry is the one
                        // that matters. If the list is empty, FirstOrDefault yields null and the
                        // next line throws, which the outer catch turns into erro = true.
                        Model.RPT.RetornoImpressaoDocumento retornoImpressaoDocumento = retorno.retornoImpressaoDocumento.FirstOrDefault();

                        if (retornoImpressaoDocumento.situacaoProcessamentoDocumento != Model.RPT.SituacaoProcessamentoDocumento.Processado)
                        {
                            throw new Exception(retornoImpressaoDocumento.mensagemResposta);
                        }

                        arquivoExportacao.arquivo = new MemoryStream(retornoImpressaoDocumento.arquivoGerado);
                        arquivoExportacao.nomeArquivo = nomeArquivo;

                        // The empty flag depends on the record count: a count of 0 or below marks
                        // the file as empty, while a count of 1 or more does not.
                        if (retornoImpressaoDocumento.quantidadeRegistro <= 0)
                        {
                            arquivoExportacao.arquivoVazio = true;
                        }
                        else
                        {
                            arquivoExportacao.arquivoVazio = false;
                        }
                        arquivoExportacao.erro = false;
                        transacao.commit();
                    }
                    catch (WebException webE)
                    {
                        // Here the rollback comes before the logging and the lot delete, whereas
                        // the web service methods roll back after deleting.
                        transacao.rollback();
                        if (webE.Status == WebExceptionStatus.ConnectFailure)
                        {
                            Logger.Logger.error(ToString(), "Falha de conexão: " + webE.Message, webE.ToString());
                        }
                        else
                        {
                            Logger.Logger.error(ToString(), webE);
                            arquivoExportacao.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + webE.Message;
                        }
                        if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1 && !ishorarioNaoExecutado)
                        {
                            // Same guard that created the lot, so loteExportacaoEdi is set
                            // whenever this line runs.
                            loteExportacaoEdi.deletar(v_loteExportacaoEdi);
                        }
                        arquivoExportacao.erro = true;
                        arquivoExportacao.nomeArquivo = nomeArquivo;
                        arquivoExportacao.grupoLoteExportacaoEDI = null;
                        arquivoExportacao.empresaLoteExportacaoEDI = null;
                        arquivoExportacao.idLoteExportacaoEDI = null;
                    }
                }
                else
                {
                    // Skipped-schedule path. It is identical to the one in gerarArquivo2: no
                    // render, an empty result with no error, and a commit.
                    arquivoExportacao.nomeArquivo = nomeArquivo;
                    arquivoExportacao.grupoLoteExportacaoEDI = null;
                    arquivoExportacao.empresaLoteExportacaoEDI = null;
                    arquivoExportacao.idLoteExportacaoEDI = null;
                    arquivoExportacao.erroImportacao = "";
                    arquivoExportacao.arquivoVazio = true;
                    arquivoExportacao.erro = false;
                    transacao.commit();
                }
            }
            catch (Exception e)
            {
                // The null check covers exceptions raised while loading data or building
                // parameters, which happen before any lot exists.
                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1 && !ishorarioNaoExecutado && loteExportacaoEdi != null)
                {
                    loteExportacaoEdi.deletar(v_loteExportacaoEdi);
                }
                Logger.Logger.error(ToString(), e);
                transacao.rollback();
                arquivoExportacao.erro = true;
                arquivoExportacao.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + e.Message;
                arquivoExportacao.nomeArquivo = nomeArquivo;
                arquivoExportacao.grupoLoteExportacaoEDI = null;
                arquivoExportacao.empresaLoteExportacaoEDI = null;
                arquivoExportacao.idLoteExportacaoEDI = null;
            }
            return arquivoExportacao;
        }

        /// <summary>
        /// Regenerates a stored execution through BLL.RPT.Imprimir. It combines the lot reuse rules
        /// of regerarArquivo2 with the in-process request built by gerarArquivo. The file name and
        /// parameters come from the status record, and a lot recorded on that status is kept even
        /// when the render fails.
        /// </summary>
        public override ArquivoExportacao regerarArquivo(Model.ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatus)
        {
            ArquivoExportacao arquivoExportacao = new ArquivoExportacao();
            Logger.Logger.debug(ToString(), @"inicio da Geração do RPT");
            ITransacao transacao = new Transacao().begin();
            LoteExportacaoEdi loteExportacaoEdi = null;
            Model.LoteExportacaoEdi v_loteExportacaoEdi = new Model.LoteExportacaoEdi();
            v_loteExportacaoEdi.sequencia = 0;
            try
            {
                //Repositorio
                DAL.Repositorio.Arquivo.RelatorioUpload _relatorioUpload = new DAL.Repositorio.Arquivo.RelatorioUpload(transacao);
                DAL.Repositorio.Arquivo.Relatorio _relatorio = new DAL.Repositorio.Arquivo.Relatorio(transacao);
                //Parametros
                List<Model.ExportacaoDocumentoDestinoHorarioStatusParametro> parametros = new DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus(transacao).buscaParametrosRegeracao(exportacaoDocumentoDestinoHorarioStatus.id);
                Logger.Logger.debug(ToString(), "Buscando relatório", "Código = " + exportacaoDocumento.idRelatorio_id);
                Model.Arquivo.Relatorio relatorio = _relatorio.get(exportacaoDocumento.idRelatorio_id);
                Model.Arquivo.RelatorioUpload relatorioUpload = _relatorioUpload.buscaUltimaVersao(exportacaoDocumento.idRelatorio_id.Value);
                Logger.Logger.debug(ToString(), "Gerando relatório", "RPT = " + relatorio.nomeRelatorio + "Versão = " + relatorioUpload.id);
                //Ajustando extenção do nome do arquivo
                string nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;
                string nomeArquivoPDF = nomeArquivo;
                if (Path.GetExtension(nomeArquivo).ToUpper() != ".PDF")
                {
                    nomeArquivoPDF = Path.GetFileNameWithoutExtension(nomeArquivo) + ".txt";
                }
                //Verificando se foi escolhido para gerar edi
                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1)
                {
                    // When the status already records a lot id, the lot is loaded by its key.
                    // Missing grupo or empresa values fall back to those on the document.
                    if (exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI != null)
                    {
                        loteExportacaoEdi = new LoteExportacaoEdi();
                        v_loteExportacaoEdi.grupo = exportacaoDocumentoDestinoHorarioStatus.grupoLoteExportacaoEDI != null ? exportacaoDocumentoDestinoHorarioStatus.grupoLoteExportacaoEDI.Value : exportacaoDocumento.grupo;
                        v_loteExportacaoEdi.empresa_id = exportacaoDocumentoDestinoHorarioStatus.empresaLoteExportacaoEDI != null ? exportacaoDocumentoDestinoHorarioStatus.empresaLoteExportacaoEDI.Value : exportacaoDocumento.empresa;
                        v_loteExportacaoEdi.sequencia = exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI != null ? exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI.Value : 0;
                        v_loteExportacaoEdi = loteExportacaoEdi.get(v_loteExportacaoEdi.key());
                    }
                }

                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1)
                {
                    // A new lot is inserted only when the status has no lot id. Its name comes
                    // from the stored file name.
                    if (exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI == null)
                    {
                        loteExportacaoEdi = new LoteExportacaoEdi();
                        v_loteExportacaoEdi.grupo = exportacaoDocumento.grupo;
                        v_loteExportacaoEdi.empresa_id = exportacaoDocumento.empresa;
                        v_loteExportacaoEdi.sequencia = loteExportacaoEdi.sequence(exportacaoDocumento.grupo, exportacaoDocumento.empresa);
                        v_loteExportacaoEdi.filial = exportacaoDocumento.filial;
                        v_loteExportacaoEdi.unidade_id = exportacaoDocumento.unidade;
                        v_loteExportacaoEdi.dtinc = DateTime.Now;
                        v_loteExportacaoEdi.usuarioInclusao_id = exportacaoDocumento.usuarioInclusao != null ? exportacaoDocumento.usuarioInclusao.Value : 1;
                        v_loteExportacaoEdi.nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;
                        v_loteExportacaoEdi.origem = (int)Model.LoteExportacaoEdi.tipoOrigem.AutomacaoEmarketingDocumento;
                        v_loteExportacaoEdi.tipoArquivo = exportacaoDocumento.tipoArquivo;
                        v_loteExportacaoEdi.tipoGeracao = (int)Model.LoteExportacaoEdi.tiposGeracao.PELVIVIO;
                        v_loteExportacaoEdi.situacao = (int)Model.LoteExportacaoEdi.situacoes.EmProcessamento;
                        loteExportacaoEdi.inserir(v_loteExportacaoEdi);
                    }
                }
                // The parameter values are built from the stored rows only, with no lot sequence
                // involved.
                arquivoExportacao = atribuiValorParametrosRegeracao(parametros);
                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1)
                {
                    arquivoExportacao.grupoLoteExportacaoEDI = v_loteExportacaoEdi.grupo;
                    arquivoExportacao.empresaLoteExportacaoEDI = v_loteExportacaoEdi.empresa_id;
                    arquivoExportacao.idLoteExportacaoEDI = v_loteExportacaoEdi.sequencia;
                }
                arquivoExportacao.idRelatorio = relatorioUpload.idRelatorio_id;
                arquivoExportacao.idRelatorioUpload = relatorioUpload.id;

                // Dados da Conexão
                Model.RPT.ConexaoBancoDados conexaoBancoDados = new Model.RPT.ConexaoBancoDados();
                if (!string.IsNullOrEmpty(exportacaoDocumento.odbcAlternAtivoNome))
                {
                    Connection pDocumento = ODBC.findDSN(exportacaoDocumento.odbcAlternAtivoNome);
                    if (pDocumento.Found)
                    {
                        conexaoBancoDados.servidor = pDocumento.Host;
                        conexaoBancoDados.porta = pDocumento.Port.ToString();
                        conexaoBancoDados.banco = pDocumento.Database;
                        conexaoBancoDados.usuario = pDocumento.Username;
                        conexaoBancoDados.senha = pDocumento.Password;
                    }
                    else
                    {
                        conexaoBancoDados.servidor = exportacaoDocumento.odbcAlternAtivoNome;
                        conexaoBancoDados.porta = exportacaoDocumento.odbcAlternAtivoPorta.ToString();
                        conexaoBancoDados.banco = exportacaoDocumento.odbcAlternAtivoNomeDataBase;
                        conexaoBancoDados.usuario = exportacaoDocumento.odbcAlternAtivoUsuario;
                        conexaoBancoDados.senha = exportacaoDocumento.odbcAlternAtivoSenha;
                    }
                }
                else
                {
                    Connection pDocumento = ConnectionString.BuscaDados(System.Configuration.ConfigurationManager.ConnectionStrings["Context"].ToString());
                    conexaoBancoDados.servidor = pDocumento.Host;
                    conexaoBancoDados.porta = pDocumento.Port.ToString();
                    conexaoBancoDados.banco = pDocumento.Database;
                    conexaoBancoDados.usuario = pDocumento.Username;
                    conexaoBancoDados.senha = pDocumento.Password;
                }

                //solicitação do relatório
                try
                {
                    Model.RPT.RPT _rpt = new Model.RPT.RPT();
                    _rpt.idRelatorio = relatorioUpload.idRelatorio_id;
                    _rpt.idRelatorioUpload = relatorioUpload.id;
                    _rpt.conexaoBancoDados = conexaoBancoDados;
                    _rpt.nomeArquivoPDF = nomeArquivoPDF;
                    _rpt.parametros = arquivoExportacao.RPTValoresParametrosNovo();
                    // The extension test uses the stored file name again, with the same result as
                    // the nomeArquivo local: a non-.pdf name gives Texto, and a .pdf name gives
                    // PDF.
                    if (Path.GetExtension(exportacaoDocumentoDestinoHorarioStatus.nomeArquivo).ToUpper() != ".PDF")
                    {
                        _rpt.tipoArquivo = Model.RPT.tipoGeracao.Texto;
                    }
                    else
                    {
                        _rpt.tipoArquivo = Model.RPT.tipoGeracao.PDF;
                    }
                    Model.RPT.SolicitacaoImpressao mSolicitacao = new Model.RPT.SolicitacaoImpressao();
                    mSolicitacao.rpts.Add(_rpt);
                    BLL.RPT.Imprimir _imprimir = new BLL.RPT.Imprimir();
                    Model.RPT.RetornoImpressao retorno = _imprimir.imprimir(mSolicitacao);
                    if (retorno.situacaoProcessamentoDocumentos != Model.RPT.SituacaoProcessamento.Processado)
                    {
                        throw new Exception(retorno.mensagemResposta);
                    }
                    Model.RPT.RetornoImpressaoDocumento retornoImpressaoDocumento = retorno.retornoImpressaoDocumento.FirstOrDefault();

                    // A failure of the document itself, after the overall status reports success,
                    // is also raised as a plain Exception so that the outer catch records it.
                    if (retornoImpressaoDocumento.situacaoProcessamentoDocumento != Model.RPT.SituacaoProcessamentoDocumento.Processado)
                    {
                        throw new Exception(retornoImpressaoDocumento.mensagemResposta);
                    }

                    arquivoExportacao.arquivo = new MemoryStream(retornoImpressaoDocumento.arquivoGerado);
                    arquivoExportacao.nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;

                    if (retornoImpressaoDocumento.quantidadeRegistro <= 0)
                    {
                        arquivoExportacao.arquivoVazio = true;
                    }
                    else
                    {
                        arquivoExportacao.arquivoVazio = false;
                    }
                    arquivoExportacao.erro = false;
                    transacao.commit();
                }
                catch (WebException webE)
                {
                    if (webE.Status == WebExceptionStatus.ConnectFailure)
                    {
                        Logger.Logger.error(ToString(), arquivoExportacao.erroImportacao, webE.ToString());
                    }
                    else
                    {
                        Logger.Logger.error(ToString(), webE);
                        arquivoExportacao.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + webE.Message;
                    }
                    // Deletes the lot only when this call created it, that is, when the status
                    // carried no lot id.
                    if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1 && exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI == null)
                    {
                        loteExportacaoEdi.deletar(v_loteExportacaoEdi);
                    }
                    transacao.rollback();
                    arquivoExportacao.erro = true;
                    arquivoExportacao.nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;
                    arquivoExportacao.grupoLoteExportacaoEDI = null;
                    arquivoExportacao.empresaLoteExportacaoEDI = null;
                    arquivoExportacao.idLoteExportacaoEDI = null;
                }

            }
            catch (Exception e)
            {
                // A lot reused from the status is never deleted here. Only a lot inserted by this
                // call is removed, and only after it exists.
                if (exportacaoDocumento.geraEdi.GetValueOrDefault() == 1 && loteExportacaoEdi != null && exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI == null)
                {
                    loteExportacaoEdi.deletar(v_loteExportacaoEdi);
                }
                Logger.Logger.error(ToString(), e);
                transacao.rollback();
                arquivoExportacao.erro = true;
                arquivoExportacao.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + e.Message;
                arquivoExportacao.nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;
                arquivoExportacao.grupoLoteExportacaoEDI = null;
                arquivoExportacao.empresaLoteExportacaoEDI = null;
                arquivoExportacao.idLoteExportacaoEDI = null;
            }
            // Callers read the outcome from the flags on the result, since handled failures return
            // normally.
            return arquivoExportacao;
        }
    }
}
