/*
 * Forwards group, company and usually filial, plus one lookup value (pChaveAcesso, pPIS, pCPF or
 * pCnpjCpf), to the SimConsulta web service proxy and returns its RetornoWSSimConsulta. Every
 * method catches exceptions from the call, logs them and reports them back as a result object.
 * That object has erro set and mensagem holding the exception message, inner exception, stack
 * trace and service URL. The proxy is disposed in a finally block at the end of every call,
 * success or failure.
 */
using ObroMex.WS.SimConsulta;
using System;

namespace ObroMex.EDIWS.SimConsulta
{
	public class SimConsulta
	{
		/// <summary>
		/// This proxy is shared by all methods of the instance and is disposed at the end of each
		/// one.
		/// </summary>
		private ObroMex.WS.SimConsulta.SimConsulta simconsulta;

		public SimConsulta()
		{
			this.simconsulta = new ObroMex.WS.SimConsulta.SimConsulta();
			// The address is the URLEDIWS value plus "/SimConsulta.asmx", so the configured base
			// must not already include the page name, or it appears twice.
			this.simconsulta.Url = Convert.ToString(Logger.Logger.buscaParametro("URLEDIWS")) + "/SimConsulta.asmx";
			this.simconsulta.Timeout = 0x927c0;
		}

		public RetornoWSSimConsulta ConsultaSimNFeCompleta(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso, bool pForcarDownload)
		{
			// The object is pre-built so the catch block can fill it. If the proxy call throws,
			// the assignment below is skipped and this fresh instance carries the error.
			RetornoWSSimConsulta retornoWSSimConsulta = new RetornoWSSimConsulta();
			RetornoWSSimConsulta result;
			try
			{
				retornoWSSimConsulta = this.simconsulta.ConsultaSimNFeCompleta(pGrupo, pEmpresa, pFilial, pChaveAcesso, pForcarDownload);
				result = retornoWSSimConsulta;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				// Each part falls back to an empty string when absent. InnerException.ToString
				// includes the inner exception's own type, message and stack trace, so the text
				// can be long.
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				// The URL is read before the finally block runs Dispose.
				string text4 = (this.simconsulta.Url == null) ? "" : this.simconsulta.Url;
				retornoWSSimConsulta.erro = true;
				retornoWSSimConsulta.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n UrlWebService: {3}", text, text2, text3, text4);
				result = retornoWSSimConsulta;
				// The finally block disposes the proxy before this value reaches the caller.
				return result;
			}
			finally
			{
				this.simconsulta.Dispose();
			}
			// Only the success path reaches this line. The service's own result passes through
			// unchanged, so erro and mensagem on it come from the service.
			return result;
		}

		public RetornoWSSimConsulta ConsultaSimNFeResumida(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso)
		{
			RetornoWSSimConsulta retornoWSSimConsulta = new RetornoWSSimConsulta();
			RetornoWSSimConsulta result;
			try
			{
				// The flow matches the complete query, but no pForcarDownload flag is sent.
				retornoWSSimConsulta = this.simconsulta.ConsultaSimNFeResumida(pGrupo, pEmpresa, pFilial, pChaveAcesso);
				result = retornoWSSimConsulta;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.simconsulta.Url == null) ? "" : this.simconsulta.Url;
				retornoWSSimConsulta.erro = true;
				retornoWSSimConsulta.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n UrlWebService: {3}", text, text2, text3, text4);
				result = retornoWSSimConsulta;
				return result;
			}
			finally
			{
				this.simconsulta.Dispose();
			}
			return result;
		}

		public RetornoWSSimConsulta ConsultaSimSeguroDesemprego(int pGrupo, int pEmpresa, int pFilial, string pPIS)
		{
			RetornoWSSimConsulta retornoWSSimConsulta = new RetornoWSSimConsulta();
			RetornoWSSimConsulta result;
			try
			{
				// pPIS is passed through as given, and no format check happens on this side.
				retornoWSSimConsulta = this.simconsulta.ConsultaSimSeguroDesemprego(pGrupo, pEmpresa, pFilial, pPIS);
				result = retornoWSSimConsulta;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.simconsulta.Url == null) ? "" : this.simconsulta.Url;
				retornoWSSimConsulta.erro = true;
				retornoWSSimConsulta.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n UrlWebService: {3}", text, text2, text3, text4);
				result = retornoWSSimConsulta;
				return result;
			}
			finally
			{
				this.simconsulta.Dispose();
			}
			return result;
		}

		public RetornoWSSimConsulta ConsultaSimSeguroDesempregoCPF(int pGrupo, int pEmpresa, int pFilial, string pCPF)
		{
			RetornoWSSimConsulta retornoWSSimConsulta = new RetornoWSSimConsulta();
			RetornoWSSimConsulta result;
			try
			{
				// This works like the pPIS lookup but is keyed by pCPF.
				retornoWSSimConsulta = this.simconsulta.ConsultaSimSeguroDesempregoCPF(pGrupo, pEmpresa, pFilial, pCPF);
				result = retornoWSSimConsulta;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.simconsulta.Url == null) ? "" : this.simconsulta.Url;
				retornoWSSimConsulta.erro = true;
				retornoWSSimConsulta.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n UrlWebService: {3}", text, text2, text3, text4);
				result = retornoWSSimConsulta;
				return result;
			}
			finally
			{
				this.simconsulta.Dispose();
			}
			return result;
		}

		public RetornoWSSimConsulta ConsultaANTT(int pGrupo, int pEmpresa, string pCnpjCpf)
		{
			RetornoWSSimConsulta retornoWSSimConsulta = new RetornoWSSimConsulta();
			RetornoWSSimConsulta result;
			try
			{
				// Only pGrupo and pEmpresa go with the lookup value here; no filial is sent.
				retornoWSSimConsulta = this.simconsulta.ConsultaANTT(pGrupo, pEmpresa, pCnpjCpf);
				result = retornoWSSimConsulta;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.simconsulta.Url == null) ? "" : this.simconsulta.Url;
				retornoWSSimConsulta.erro = true;
				retornoWSSimConsulta.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n UrlWebService: {3}", text, text2, text3, text4);
				result = retornoWSSimConsulta;
				return result;
			}
			finally
			{
				this.simconsulta.Dispose();
			}
			return result;
		}
	}
}
