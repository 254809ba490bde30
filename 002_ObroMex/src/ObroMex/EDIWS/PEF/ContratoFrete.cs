/*
 * Forwards each method's arguments to a PEF web service proxy and hands back its reply, mostly
 * keyed by grupo, empresa and sequenciaPEF. The constructor builds the proxy's address from the
 * URLEDIWS parameter and sets its timeout. Every method then makes one remote call, logs any
 * exception under this type's name and disposes the proxy in a finally block. Most methods turn a
 * failure into a null return. RetificarContratoFrete and ContratoFretePDF instead return a result
 * object marked as failed, with the exception details in MensagemCompleta.
 */
using ObroMex.PEFWS;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ObroMex.EDIWS.PEF
{
	public class ContratoFrete
	{
		/// <summary>
		/// One proxy is shared by all methods of an instance, and each method disposes it when it
		/// finishes, whether the call succeeded or threw.
		/// </summary>
		private ObroMex.PEFWS.PEF PEF;

		public ContratoFrete()
		{
			this.PEF = new ObroMex.PEFWS.PEF();
			// The parameter value is turned into text and "/PEF.asmx" is appended with no
			// separator check. A base of B becomes B/PEF.asmx, and a missing value leaves only
			// "/PEF.asmx".
			this.PEF.Url = Convert.ToString(Logger.Logger.buscaParametro("URLEDIWS")) + "/PEF.asmx";
			// This is the same timeout literal that every proxy wrapper in these files uses.
			this.PEF.Timeout = 0x927c0;
		}

		public RetornoWSDrateVio EnviarContratoFrete(int grupo, int empresa, long sequenciaPEF)
		{
			try
			{
				return this.PEF.EnviarContratoFrete(grupo, empresa, sequenciaPEF);
			}
			catch (Exception ex)
			{
				// base.ToString() is object.ToString, so the log source is the runtime type's full
				// name, e.g. ObroMex.EDIWS.PEF.ContratoFrete.
				Logger.Logger.error(base.ToString(), ex);
			}
			finally
			{
				this.PEF.Dispose();
			}
			// This line is reached only when the call threw, so callers must treat null as
			// failure; the details exist only in the log.
			return null;
		}

		public RetornoWSDrateVio EnviarPagamentoAvulso(int grupo, int empresa, long sequenciaPEF)
		{
			try
			{
				return this.PEF.EnviarPagamentoAvulso(grupo, empresa, sequenciaPEF);
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			finally
			{
				this.PEF.Dispose();
			}
			return null;
		}

		public List<RetornoWSDrateVio> EnviarContratosFretePendentes(int grupo, int empresa, int codigoUsuario)
		{
			try
			{
				// ToList copies the returned collection. If the service returns null, ToList
				// throws ArgumentNullException, which is caught here and also ends in null.
				return this.PEF.EnviarContratosFretePendentes(grupo, empresa, codigoUsuario).ToList();
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			finally
			{
				this.PEF.Dispose();
			}
			return null;
		}

		public RetornoWSDrateVio CancelarContratoFrete(int grupo, int empresa, long sequenciaPEF, string motivoCancelamento)
		{
			try
			{
				return this.PEF.CancelarContratoFrete(grupo, empresa, sequenciaPEF, motivoCancelamento);
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			finally
			{
				this.PEF.Dispose();
			}
			return null;
		}

		public RetornoWSDrateVio ConsultarContratoFrete(int grupo, int empresa, long sequenciaPEF)
		{
			try
			{
				return this.PEF.ConsultarContratoFrete(grupo, empresa, sequenciaPEF);
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			finally
			{
				this.PEF.Dispose();
			}
			return null;
		}

		public RetornoWSDrateVio AtualizarContratoFrete(int grupo, int empresa, long sequenciaPEF)
		{
			try
			{
				return this.PEF.AtualizarContratoFrete(grupo, empresa, sequenciaPEF);
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			finally
			{
				this.PEF.Dispose();
			}
			return null;
		}

		public RetornoWSDrateVio RetificarContratoFrete(int grupo, int empresa, long sequenciaPEF)
		{
			// The object is created up front so the catch block has something to fill. When the
			// proxy call throws, the assignment below never happens and this empty instance
			// becomes the failure result.
			RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
			RetornoWSDrateVio result;
			try
			{
				retornoWSDrateVio = this.PEF.RetificarContratoFrete(grupo, empresa, sequenciaPEF);
				result = retornoWSDrateVio;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				// The URL is read here, before the finally block disposes the proxy, so the
				// message still names the endpoint that failed.
				string text4 = (this.PEF.Url == null) ? "" : this.PEF.Url;
				retornoWSDrateVio.Sucesso = false;
				// Item2 is the SituacaoEnvio member this wrapper sets on failure, together with
				// Sucesso false and the formatted text.
				retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Item2;
				retornoWSDrateVio.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n UrlWebService: {3}", text, text2, text3, text4);
				result = retornoWSDrateVio;
				// Returning from catch still runs the finally block first, so the proxy is
				// disposed before the caller sees this result.
				return result;
			}
			finally
			{
				this.PEF.Dispose();
			}
			// Only the success path reaches this line, and it returns whatever the service sent
			// back, which may itself be null.
			return result;
		}

		public RetornoWSDrateVio EncerrarContratoFrete(int grupo, int empresa, long sequenciaPEF)
		{
			try
			{
				return this.PEF.EncerrarContratoFrete(grupo, empresa, sequenciaPEF);
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			finally
			{
				this.PEF.Dispose();
			}
			return null;
		}

		public RetornoWSDrateVio AlterarValoresContratoFrete(int grupo, int empresa, long sequenciaPEF)
		{
			try
			{
				return this.PEF.AlterarValoresContratoFrete(grupo, empresa, sequenciaPEF);
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			finally
			{
				this.PEF.Dispose();
			}
			return null;
		}

		public RetornoWSDrateVio ContratoFretePDF(int grupo, int empresa, long sequenciaPEF, string pDocumentoViagem)
		{
			RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
			RetornoWSDrateVio result;
			try
			{
				// Failure handling matches RetificarContratoFrete: on an exception the caller gets
				// the pre-built object with Sucesso false instead of null.
				retornoWSDrateVio = this.PEF.ContratoFretePDF(grupo, empresa, sequenciaPEF, pDocumentoViagem);
				result = retornoWSDrateVio;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.PEF.Url == null) ? "" : this.PEF.Url;
				retornoWSDrateVio.Sucesso = false;
				retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Item2;
				retornoWSDrateVio.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n UrlWebService: {3}", text, text2, text3, text4);
				result = retornoWSDrateVio;
				return result;
			}
			finally
			{
				this.PEF.Dispose();
			}
			return result;
		}
	}
}
