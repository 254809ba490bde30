/*
 * Implements IEDIWS as a thin entry point. Each operation takes its arguments as strings, converts
 * the numeric ones with Int32.Parse or long.Parse, and forwards them to a new instance of an
 * ObroMex service class. Every method except TesteWebService wraps the parse and the call in one
 * try block, logs any exception through Logger.Logger.error, and returns null, so callers get no
 * error detail beyond the log. Int32.Parse rejects null, empty, non-numeric or out-of-range text,
 * but accepts surrounding whitespace and a leading sign. The class has no fields, so calls share
 * no state and need no order.
 */
using ObroMex.DrateVioVirtual2;
using ObroMex.WS.NFSe;
using Logger;
using System;
using System.Collections.Generic;

namespace SolreZo
{
    public class EDIWS : IEDIWS
    {
        /// <summary>
        /// grupo, empresa and tipoDocumento must fit Int32, while numeroLote and codigoUsuario are
        /// read as long, and uf passes through as text. Input such as "12a" or an empty string
        /// makes the parse throw, and the caller receives null.
        /// </summary>
        public ObroMex.EFDReinf.RetornoWSDrateVio ProcessaLoteReinf(string chaveAcessoWS, string grupo, string empresa, string uf, string tipoDocumento, string numeroLote, string codigoUsuario)
        {
            ObroMex.EFDReinf.RetornoWSDrateVio result = null;
            try
            {
                result = new ObroMex.EFD.Reinf().ProcessaLoteReinf(chaveAcessoWS, Int32.Parse(grupo), Int32.Parse(empresa), uf, Int32.Parse(tipoDocumento), long.Parse(numeroLote), long.Parse(codigoUsuario));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Parses like ProcessaLoteReinf but without uf and tipoDocumento, reading idDeclaracao and
        /// codigoUsuario as long. The access key is passed on untouched.
        /// </summary>
        public ObroMex.EFDReinf.RetornoWSDrateVio ProcessaDeclaracaoReinf(string chaveAcessoWS, string grupo, string empresa, string idDeclaracao, string codigoUsuario)
        {
            ObroMex.EFDReinf.RetornoWSDrateVio result = null;
            try
            {
                result = new ObroMex.EFD.Reinf().ProcessaDeclaracaoReinf(chaveAcessoWS, Int32.Parse(grupo), Int32.Parse(empresa), long.Parse(idDeclaracao), long.Parse(codigoUsuario));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Mirrors ProcessaDeclaracaoReinf argument for argument but calls
        /// ConsultaRetornoFechamento, so the two differ only in the operation invoked.
        /// </summary>
        public ObroMex.EFDReinf.RetornoWSDrateVio ConsultaRetornoFechamento(string chaveAcessoWS, string grupo, string empresa, string idDeclaracao, string codigoUsuario)
        {
            ObroMex.EFDReinf.RetornoWSDrateVio result = null;
            try
            {
                result = new ObroMex.EFD.Reinf().ConsultaRetornoFechamento(chaveAcessoWS, Int32.Parse(grupo), Int32.Parse(empresa), long.Parse(idDeclaracao), long.Parse(codigoUsuario));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Takes no access key, unlike the Reinf operations. The lot number is read as long, so
        /// "9000000000" parses here even though it would overflow an Int32.
        /// </summary>
        public RetornoDrateVioVirtual2 EnviarEventoCCe(string grupo, string empresa, string uf, string numeroLote)
        {
            RetornoDrateVioVirtual2 result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().EnviarEventoCCe(Int32.Parse(grupo), Int32.Parse(empresa), uf, long.Parse(numeroLote));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Every numeric argument, including numeroSequencia, is parsed as Int32. cnpjCpfCodigo and
        /// dtEmissao are handed on as text, so any format rule for them lies with the callee.
        /// </summary>
        public string ExportXmlDynamic(string finalidade, string tipoDocumento, string grupo, string empresa, string filial, string unidade, string cnpjCpfCodigo, string dtEmissao, string diferenciadorNumero, string serie, string numeroSequencia)
        {
            string result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().ExportXmlDynamic(Int32.Parse(finalidade), Int32.Parse(tipoDocumento), Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), Int32.Parse(unidade), cnpjCpfCodigo, dtEmissao, Int32.Parse(diferenciadorNumero), Int32.Parse(serie), Int32.Parse(numeroSequencia));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Only tipoDocumento is parsed. A null tipoDocumento raises ArgumentNullException inside
        /// the try and yields null like any other failure.
        /// </summary>
        public string ExportXml(string chaveAcessoWS, string tipoDocumento, string chaveAcessoDocumento)
        {
            string result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().ExportXml(chaveAcessoWS, Int32.Parse(tipoDocumento), chaveAcessoDocumento);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Takes the same inputs as ExportXml but routes them to ExportXmlCancelamento. A null
        /// return covers both a logged failure and a null from the callee.
        /// </summary>
        public string ExportXmlCancelamento(string chaveAcessoWS, string tipoDocumento, string chaveAcessoDocumento)
        {
            string result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().ExportXmlCancelamento(chaveAcessoWS, Int32.Parse(tipoDocumento), chaveAcessoDocumento);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// codigoUsuario is parsed as Int32 here, while the Reinf operations read it as long, so
        /// "3000000000" works there but fails here and returns null. justificativa is passed
        /// through as text.
        /// </summary>
        public RetornoDrateVioVirtual2Simples CancelamentoDocumentoEletronico(string chaveAcessoWs, string tipoDocumento, string grupo, string empresa, string filial, string unidade, string cnpjCpfCodigo, string diferenciadorNumero, string serie, string numeroSequencia, string codigoUsuario, string justificativa)
        {
            RetornoDrateVioVirtual2Simples result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().CancelamentoDocumentoEletronico(chaveAcessoWs, Int32.Parse(tipoDocumento), Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), Int32.Parse(unidade), cnpjCpfCodigo, Int32.Parse(diferenciadorNumero), Int32.Parse(serie), Int32.Parse(numeroSequencia), Int32.Parse(codigoUsuario), justificativa);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// The wrapper's argument order matches the callee's: key, grupo, empresa, UF,
        /// tipoDocumento, and then the lot number as long.
        /// </summary>
        public RetornoDrateVioVirtual2 EnviarLoteDocumentoEletronicoLote(string chaveAcessoWS, string grupo, string empresa, string UF, string tipoDocumento, string numeroLote)
        {
            RetornoDrateVioVirtual2 result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().EnviarLoteDocumentoEletronicoLote(chaveAcessoWS, Int32.Parse(grupo), Int32.Parse(empresa), UF, Int32.Parse(tipoDocumento), long.Parse(numeroLote));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// This operation is named RetornoRececaoDocumentoEletronicoLote while the callee is
        /// RetornoRecepcaoDocumentoEletronicoLote, and renaming it here also means changing IEDIWS.
        /// numeroRecibo is read as long.
        /// </summary>
        public RetornoDrateVioVirtual2 RetornoRececaoDocumentoEletronicoLote(string chaveAcessoWS, string tipoDocumento, string grupo, string empresa, string filial, string unidade, string numeroRecibo)
        {
            RetornoDrateVioVirtual2 result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().RetornoRecepcaoDocumentoEletronicoLote(chaveAcessoWS, Int32.Parse(tipoDocumento), Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), Int32.Parse(unidade), long.Parse(numeroRecibo));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Nothing is parsed, so only an exception raised by the callee leads to the null return.
        /// </summary>
        public string ConsultarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumento)
        {
            string result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().ConsultarDocumentoEletronico(chaveAcessoWS, chaveAcessoDocumento);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// grupo, empresa, filial and unidade must be Int32 text, while the document key stays a
        /// string.
        /// </summary>
        public string ConsultarDocumentoEletronicoTerceiro(string chaveAcessoWS, string grupo, string empresa, string filial, string unidade, string chaveAcessoDocumento)
        {
            string result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().ConsultarDocumentoEletronicoTerceiro(chaveAcessoWS, Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), Int32.Parse(unidade), chaveAcessoDocumento);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Both keys pass through as text, so no parse can fail here.
        /// </summary>
        public RetornoDrateVioVirtual2Simples SincronizarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumenento)
        {
            RetornoDrateVioVirtual2Simples result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().SincronizarDocumentoEletronico(chaveAcessoWS, chaveAcessoDocumenento);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Same pass-through shape as SincronizarDocumentoEletronico, but forwarded to
        /// SincronizarEventos.
        /// </summary>
        public RetornoDrateVioVirtual2Simples SincronizarEventos(string chaveAcessoWS, string chaveAcessoDocumento)
        {
            RetornoDrateVioVirtual2Simples result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().SincronizarEventos(chaveAcessoWS, chaveAcessoDocumento);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// tipoDocumento is the only parsed value; the document's access key and the justificativa
        /// go through untouched.
        /// </summary>
        public RetornoDrateVioVirtual2Simples InutilizarDocumento(string chaveAcessoWS, string tipoDocumento, string chaveAcesso, string justificativa)
        {
            RetornoDrateVioVirtual2Simples result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().InutilizarDocumento(chaveAcessoWS, Int32.Parse(tipoDocumento), chaveAcesso, justificativa);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// On any failure the result is null rather than an empty list, so callers must check for
        /// null before iterating.
        /// </summary>
        public List<RetornoDrateVioVirtual2Simples> InutilizarLote(string chaveAcessoWS, string tipoDocumento, string grupo, string empresa, string UF, string numeroLote, string justificativa)
        {
            List<RetornoDrateVioVirtual2Simples> result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().InutilizarLote(chaveAcessoWS, Int32.Parse(tipoDocumento), Int32.Parse(grupo), Int32.Parse(empresa), UF, long.Parse(numeroLote), justificativa);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Twelve arguments, ten of them parsed as Int32 in order and ending with numeroInicial and
        /// numeroFinal. This layer does not compare the two, so a range whose start is above its
        /// end reaches the callee unchanged.
        /// </summary>
        public RetornoDrateVioVirtual2Simples InutilizarFaixa(string chaveAcessoWS, string tipoDocumento, string grupo, string empresa, string filial, string unidade, string serie, string codigoUsuario, string ano, string numeroInicial, string numeroFinal, string justificativa)
        {
            RetornoDrateVioVirtual2Simples result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().InutilizarFaixa(chaveAcessoWS, Int32.Parse(tipoDocumento), Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), Int32.Parse(unidade), Int32.Parse(serie), Int32.Parse(codigoUsuario), Int32.Parse(ano), Int32.Parse(numeroInicial), Int32.Parse(numeroFinal), justificativa);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Needs no access key; all four identifiers are parsed as Int32.
        /// </summary>
        public RetornoDrateVioVirtual2Simples ConsultarNFeDestinatario(string grupo, string empresa, string filial, string unidade)
        {
            RetornoDrateVioVirtual2Simples result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().ConsultarNFeDestinatario(Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), Int32.Parse(unidade));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// usuarioMark is parsed as Int32 like the three identifiers before it.
        /// </summary>
        public RetornoDrateVioVirtual2Simples DownloadNFeDestinatario(string grupo, string empresa, string filial, string usuarioMark)
        {
            RetornoDrateVioVirtual2Simples result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().DownloadNFeDestinatario(Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), Int32.Parse(usuarioMark));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Same shape as DownloadNFeDestinatario, but the fourth argument is pSequencia, also
        /// parsed as Int32, and the call goes to DownloadNFeDestinatarioSeq.
        /// </summary>
        public RetornoDrateVioVirtual2Simples DownloadNFeDestinatarioSeq(string grupo, string empresa, string filial, string pSequencia)
        {
            RetornoDrateVioVirtual2Simples result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().DownloadNFeDestinatarioSeq(Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), Int32.Parse(pSequencia));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// The fourth argument is the access key and stays text; only the three identifiers are
        /// parsed.
        /// </summary>
        public RetornoDrateVioVirtual2Simples DownloadNFeDistribuicaoDFe(string grupo, string empresa, string filial, string chaveAcesso)
        {
            RetornoDrateVioVirtual2Simples result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().DownloadNFeDistribuicaoDFe(Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), chaveAcesso);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Parses tipoDocumento and the four identifiers as Int32 and passes the key through.
        /// </summary>
        public RetornoDrateVioVirtual2Simples ConsultarStatusServico(string chaveAcessoWS, string tipoDocumento, string grupo, string empresa, string filial, string unidade)
        {
            RetornoDrateVioVirtual2Simples result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().ConsultarStatusServico(chaveAcessoWS, Int32.Parse(tipoDocumento), Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), Int32.Parse(unidade));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Same as ConsultarStatusServico, plus servicoVirtualContingencia, which is handed on as
        /// text.
        /// </summary>
        public RetornoDrateVioVirtual2Simples ConsultarStatusServicoVirtualContigencia(string chaveAcessoWS, string tipoDocumento, string grupo, string empresa, string filial, string unidade, string servicoVirtualContingencia)
        {
            RetornoDrateVioVirtual2Simples result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().ConsultarStatusServicoVirtualContigencia(chaveAcessoWS, Int32.Parse(tipoDocumento), Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), Int32.Parse(unidade), servicoVirtualContingencia);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Forwards to Gnre.ProcessarLoteGNRE. Its ObroMex.GNRE.RetornoWSDrateVio is a different
        /// type from the Reinf and Averbacao results, since they live in separate namespaces.
        /// </summary>
        public ObroMex.GNRE.RetornoWSDrateVio ProcessaLoteGNRE(string chaveAcessoWS, string grupo, string empresa, string uf, string numeroLote)
        {
            ObroMex.GNRE.RetornoWSDrateVio result = null;
            try
            {
                result = new ObroMex.EDIWS.GNRE.Gnre().ProcessarLoteGNRE(chaveAcessoWS, Int32.Parse(grupo), Int32.Parse(empresa), uf, long.Parse(numeroLote));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Takes no input, so a null here can only come from an exception in the callee or from the
        /// callee returning null.
        /// </summary>
        public string Versao()
        {
            string result = null;
            try
            {
                result = new ObroMex.EDIWS.DrateVioVirtual.DrateVioVirtual().Versao();
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Returns true without a try block and without calling any other service, so it shows only
        /// that this endpoint answers and checks nothing behind it.
        /// </summary>
        public bool TesteWebService()
        {
            return true;
        }

        /// <summary>
        /// pIdGR and pCodigoUsuario are parsed as Int32, while pCnpjCpfCodigo stays a string, so
        /// any leading zeros in it are kept.
        /// </summary>
        public ObroMex.PelvivioRisk.RetornoWSMotorista CadastrarMotorista(string pGrupo, string pEmpresa, string pIdGR, string pCnpjCpfCodigo, string pCodigoUsuario)
        {
            ObroMex.PelvivioRisk.RetornoWSMotorista result = null;
            try
            {
                result = new ObroMex.EDIWS.PelvivioRiskSVC.PelvivioRiskSVC().CadastrarMotorista(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), Int32.Parse(pIdGR), pCnpjCpfCodigo, Int32.Parse(pCodigoUsuario));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Like CadastrarMotorista, but with pPlaca as text in place of pCnpjCpfCodigo.
        /// </summary>
        public ObroMex.PelvivioRisk.RetornoWSVeiculo CadastrarVeiculo(string pGrupo, string pEmpresa, string pIdGR, string pPlaca, string pCodigoUsuario)
        {
            ObroMex.PelvivioRisk.RetornoWSVeiculo result = null;
            try
            {
                result = new ObroMex.EDIWS.PelvivioRiskSVC.PelvivioRiskSVC().CadastrarVeiculo(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), Int32.Parse(pIdGR), pPlaca, Int32.Parse(pCodigoUsuario));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// pSequenciaGR is read as long, and pJustificativa is passed on without any check here.
        /// </summary>
        public ObroMex.PelvivioRisk.RetornoWSDrateVio CancelarGerenciamentoRisco(string pSequenciaGR, string pJustificativa)
        {
            ObroMex.PelvivioRisk.RetornoWSDrateVio result = null;
            try
            {
                result = new ObroMex.EDIWS.PelvivioRiskSVC.PelvivioRiskSVC().CancelarGerenciamentoRisco(long.Parse(pSequenciaGR), pJustificativa);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// The Pre operations take pID while the others take pSequenciaGR; both are read as long.
        /// </summary>
        public ObroMex.PelvivioRisk.RetornoWSDrateVio CancelarPreGerenciamentoRisco(string pID)
        {
            ObroMex.PelvivioRisk.RetornoWSDrateVio result = null;
            try
            {
                result = new ObroMex.EDIWS.PelvivioRiskSVC.PelvivioRiskSVC().CancelarPreGerenciamentoRisco(long.Parse(pID));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Each call builds a new PelvivioRiskSVC instance, so nothing carries over from an earlier
        /// Cadastrar or Cancelar call.
        /// </summary>
        public ObroMex.PelvivioRisk.RetornoWSDrateVio EnviarGerenciamentoRisco(string pSequenciaGR)
        {
            ObroMex.PelvivioRisk.RetornoWSDrateVio result = null;
            try
            {
                result = new ObroMex.EDIWS.PelvivioRiskSVC.PelvivioRiskSVC().EnviarGerenciamentoRisco(long.Parse(pSequenciaGR));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Uses the same long pSequenciaGR parsing as EnviarGerenciamentoRisco, forwarded to the
        /// status query.
        /// </summary>
        public ObroMex.PelvivioRisk.RetornoWSDrateVio ConsultarStatusGerenciamentoRisco(string pSequenciaGR)
        {
            ObroMex.PelvivioRisk.RetornoWSDrateVio result = null;
            try
            {
                result = new ObroMex.EDIWS.PelvivioRiskSVC.PelvivioRiskSVC().ConsultarStatusGerenciamentoRisco(long.Parse(pSequenciaGR));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Same long pID parsing as CancelarPreGerenciamentoRisco.
        /// </summary>
        public ObroMex.PelvivioRisk.RetornoWSDrateVio EnviarPreGerenciamentoRisco(string pID)
        {
            ObroMex.PelvivioRisk.RetornoWSDrateVio result = null;
            try
            {
                result = new ObroMex.EDIWS.PelvivioRiskSVC.PelvivioRiskSVC().EnviarPreGerenciamentoRisco(long.Parse(pID));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Takes the same five arguments as CadastrarMotorista and parses them the same way.
        /// </summary>
        public ObroMex.PelvivioRisk.RetornoWSMotorista PesquisarMotorista(string pGrupo, string pEmpresa, string pIdGR, string pCnpjCpfCodigo, string pCodigoUsuario)
        {
            ObroMex.PelvivioRisk.RetornoWSMotorista result = null;
            try
            {
                result = new ObroMex.EDIWS.PelvivioRiskSVC.PelvivioRiskSVC().PesquisarMotorista(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), Int32.Parse(pIdGR), pCnpjCpfCodigo, Int32.Parse(pCodigoUsuario));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Takes the same five arguments as CadastrarVeiculo and parses them the same way.
        /// </summary>
        public ObroMex.PelvivioRisk.RetornoWSVeiculo PesquisarVeiculo(string pGrupo, string pEmpresa, string pIdGR, string pPlaca, string pCodigoUsuario)
        {
            ObroMex.PelvivioRisk.RetornoWSVeiculo result = null;
            try
            {
                result = new ObroMex.EDIWS.PelvivioRiskSVC.PelvivioRiskSVC().PesquisarVeiculo(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), Int32.Parse(pIdGR), pPlaca, Int32.Parse(pCodigoUsuario));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Takes no arguments. A null return marks a failure, which callers should keep distinct
        /// from an empty list.
        /// </summary>
        public List<ObroMex.Interno.Certificado> GetCertificados()
        {
            List<ObroMex.Interno.Certificado> result = null;
            try
            {
                result = new ObroMex.EDIWS.InternoWS.InternoWS().GetCertificados();
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// sequenciaAverbacao is read as long, and the result type comes from ObroMex.WS.Averbacao.
        /// </summary>
        public ObroMex.WS.Averbacao.RetornoWSDrateVio Averbar(string chaveAcessoWS, string grupo, string empresa, string sequenciaAverbacao)
        {
            ObroMex.WS.Averbacao.RetornoWSDrateVio result = null;
            try
            {
                result = new ObroMex.EDIWS.Averbacao.Averbacao().Averbar(chaveAcessoWS, Int32.Parse(grupo), Int32.Parse(empresa), long.Parse(sequenciaAverbacao));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// All seven identifiers are parsed as Int32 and passed in the same order the wrapper
        /// receives them.
        /// </summary>
        public RetornoNFSe Enviar(string grupo, string empresa, string filial, string unidade, string diferenciadornumero, string serie, string numero)
        {
            RetornoNFSe result = null;
            try
            {
                result = new ObroMex.EDIWS.NFSe.NFSe().Enviar(Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), Int32.Parse(unidade), Int32.Parse(diferenciadornumero), Int32.Parse(serie), Int32.Parse(numero));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Uses the same arguments and parsing as Enviar but forwards to ProcessarRetornoNFSe.
        /// RetornoNFSe resolves through the ObroMex.WS.NFSe using directive.
        /// </summary>
        public RetornoNFSe ProcessarRetornoNFSe(string grupo, string empresa, string filial, string unidade, string diferenciadornumero, string serie, string numero)
        {
            RetornoNFSe result = null;
            try
            {
                result = new ObroMex.EDIWS.NFSe.NFSe().ProcessarRetornoNFSe(Int32.Parse(grupo), Int32.Parse(empresa), Int32.Parse(filial), Int32.Parse(unidade), Int32.Parse(diferenciadornumero), Int32.Parse(serie), Int32.Parse(numero));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }
    }
}
