/*
 * Forwards calls to the IntegracaoValePedagio web service through one proxy. Most methods send
 * pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia and pSequencia and return a
 * RetornoValePedagio. The two import methods send only group and company, and ConsultarTagPedagio
 * returns a RetornoWSTag. Every exception from a call is logged under this type's name and turned
 * into a returned object. For RetornoValePedagio, SituacaoEnvio is set to Item2 and
 * MensagemCompleta gets the exception details; for RetornoWSTag, Erro is set. The proxy is
 * disposed in finally after each call.
 */
using ObroMex.ValePedagio;
using System;

namespace ObroMex.EDIWS.ValePedagio
{
	public class ValePedagio
	{
		/// <summary>
		/// There is one proxy per instance, built once in the constructor and disposed at the end
		/// of every method, successful or not.
		/// </summary>
		private ObroMex.ValePedagio.ValePedagio valePedagio;

		public ValePedagio()
		{
			this.valePedagio = new ObroMex.ValePedagio.ValePedagio();
			// The page name is appended to the URLEDIWS value exactly as stored, with no check for
			// a trailing slash, so a base ending in "/" yields a double slash.
			this.valePedagio.Url = Convert.ToString(Logger.Logger.buscaParametro("URLEDIWS")) + "/IntegracaoValePedagio.asmx";
			// This is the same timeout literal used by the PEF and SimConsulta wrappers.
			this.valePedagio.Timeout = 0x927c0;
		}

		public RetornoValePedagio Transmitir(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
		{
			// The object is built first so that, when the call throws, the catch block has an
			// instance to fill; in that case the assignment inside try never runs.
			RetornoValePedagio retornoValePedagio = new RetornoValePedagio();
			RetornoValePedagio result;
			try
			{
				retornoValePedagio = this.valePedagio.Transmitir(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
				result = retornoValePedagio;
			}
			catch (Exception ex)
			{
				// base.ToString() resolves to object.ToString, so the log entry is tagged with the
				// runtime type's full name, ObroMex.EDIWS.ValePedagio.ValePedagio.
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				// The URL is captured here because the finally block disposes the proxy
				// afterwards.
				string text4 = (this.valePedagio.Url == null) ? "" : this.valePedagio.Url;
				// No success flag is set here. The failure shows only through SituacaoEnvio being
				// Item2 and through the text below.
				retornoValePedagio.SituacaoEnvio = SituacaoEnvio.Item2;
				// The fourth value filled into the text is the service URL from text4, and each
				// missing part appears as an empty string.
				retornoValePedagio.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", text, text2, text3, text4);
				// The catch block does not return. Execution goes through finally and then the
				// shared return below, so both paths leave by the same statement.
				result = retornoValePedagio;
			}
			finally
			{
				this.valePedagio.Dispose();
			}
			// This holds the service's reply on success, possibly null if the service sent none,
			// or the filled error object on failure.
			return result;
		}

		public RetornoValePedagio Liberar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
		{
			RetornoValePedagio retornoValePedagio = new RetornoValePedagio();
			RetornoValePedagio result;
			try
			{
				// Liberar uses the same six identifiers and error handling as Transmitir; only the
				// remote operation differs.
				retornoValePedagio = this.valePedagio.Liberar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
				result = retornoValePedagio;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.valePedagio.Url == null) ? "" : this.valePedagio.Url;
				retornoValePedagio.SituacaoEnvio = SituacaoEnvio.Item2;
				retornoValePedagio.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", text, text2, text3, text4);
				result = retornoValePedagio;
			}
			finally
			{
				this.valePedagio.Dispose();
			}
			return result;
		}

		public RetornoValePedagio Sincronizar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
		{
			RetornoValePedagio retornoValePedagio = new RetornoValePedagio();
			RetornoValePedagio result;
			try
			{
				// The same six-value key as Transmitir is sent, and the service's reply is
				// returned as is. This wrapper keeps nothing from earlier calls.
				retornoValePedagio = this.valePedagio.Sincronizar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
				result = retornoValePedagio;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.valePedagio.Url == null) ? "" : this.valePedagio.Url;
				retornoValePedagio.SituacaoEnvio = SituacaoEnvio.Item2;
				retornoValePedagio.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", text, text2, text3, text4);
				result = retornoValePedagio;
			}
			finally
			{
				this.valePedagio.Dispose();
			}
			return result;
		}

		public RetornoValePedagio Cancelar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
		{
			RetornoValePedagio retornoValePedagio = new RetornoValePedagio();
			RetornoValePedagio result;
			try
			{
				// The cancel request goes straight to the service, and this side checks no state
				// before sending it.
				retornoValePedagio = this.valePedagio.Cancelar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
				result = retornoValePedagio;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.valePedagio.Url == null) ? "" : this.valePedagio.Url;
				retornoValePedagio.SituacaoEnvio = SituacaoEnvio.Item2;
				retornoValePedagio.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", text, text2, text3, text4);
				result = retornoValePedagio;
			}
			finally
			{
				this.valePedagio.Dispose();
			}
			return result;
		}

		public RetornoValePedagio ImportarExtrato(int pGrupo, int pEmpresa)
		{
			RetornoValePedagio retornoValePedagio = new RetornoValePedagio();
			RetornoValePedagio result;
			try
			{
				// Only group and company are sent, so the import is not tied to a filial, unidade
				// or sequence.
				retornoValePedagio = this.valePedagio.ImportarExtrato(pGrupo, pEmpresa);
				result = retornoValePedagio;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.valePedagio.Url == null) ? "" : this.valePedagio.Url;
				retornoValePedagio.SituacaoEnvio = SituacaoEnvio.Item2;
				retornoValePedagio.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", text, text2, text3, text4);
				result = retornoValePedagio;
			}
			finally
			{
				this.valePedagio.Dispose();
			}
			return result;
		}

		public RetornoValePedagio ImportarPracaPedagio(int pGrupo, int pEmpresa)
		{
			RetornoValePedagio retornoValePedagio = new RetornoValePedagio();
			RetornoValePedagio result;
			try
			{
				// This has the same shape as ImportarExtrato: a failed call comes back as a result
				// object rather than being thrown.
				retornoValePedagio = this.valePedagio.ImportarPracaPedagio(pGrupo, pEmpresa);
				result = retornoValePedagio;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.valePedagio.Url == null) ? "" : this.valePedagio.Url;
				retornoValePedagio.SituacaoEnvio = SituacaoEnvio.Item2;
				retornoValePedagio.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", text, text2, text3, text4);
				result = retornoValePedagio;
			}
			finally
			{
				this.valePedagio.Dispose();
			}
			return result;
		}

		public RetornoValePedagio ConsultarCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
		{
			RetornoValePedagio retornoValePedagio = new RetornoValePedagio();
			RetornoValePedagio result;
			try
			{
				// The card lookup uses the same six-value key as the other sequence-based
				// operations.
				retornoValePedagio = this.valePedagio.ConsultarCartao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
				result = retornoValePedagio;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.valePedagio.Url == null) ? "" : this.valePedagio.Url;
				retornoValePedagio.SituacaoEnvio = SituacaoEnvio.Item2;
				retornoValePedagio.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", text, text2, text3, text4);
				result = retornoValePedagio;
			}
			finally
			{
				this.valePedagio.Dispose();
			}
			return result;
		}

		public RetornoValePedagio IncluirAtualizarCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
		{
			RetornoValePedagio retornoValePedagio = new RetornoValePedagio();
			RetornoValePedagio result;
			try
			{
				// Only the key is passed, and nothing on this side chooses between including and
				// updating.
				retornoValePedagio = this.valePedagio.IncluirAtualizarCartao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
				result = retornoValePedagio;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.valePedagio.Url == null) ? "" : this.valePedagio.Url;
				retornoValePedagio.SituacaoEnvio = SituacaoEnvio.Item2;
				retornoValePedagio.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", text, text2, text3, text4);
				result = retornoValePedagio;
			}
			finally
			{
				this.valePedagio.Dispose();
			}
			return result;
		}

		public RetornoValePedagio BuscarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
		{
			RetornoValePedagio retornoValePedagio = new RetornoValePedagio();
			RetornoValePedagio result;
			try
			{
				// The value comes back inside RetornoValePedagio. On failure the caller gets the
				// error object with SituacaoEnvio Item2, not a zero or null.
				retornoValePedagio = this.valePedagio.BuscarValorValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
				result = retornoValePedagio;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.valePedagio.Url == null) ? "" : this.valePedagio.Url;
				retornoValePedagio.SituacaoEnvio = SituacaoEnvio.Item2;
				retornoValePedagio.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", text, text2, text3, text4);
				result = retornoValePedagio;
			}
			finally
			{
				this.valePedagio.Dispose();
			}
			return result;
		}

		public RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastroFavorecido, int pAdministradora)
		{
			// RetornoWSTag has its own error shape: the catch block sets Erro to true and fills
			// MensagemCompleta, with no SituacaoEnvio involved.
			RetornoWSTag retornoWSTag = new RetornoWSTag();
			RetornoWSTag result;
			try
			{
				// Unlike the sequence-keyed methods, this takes pNumeroTag, pPlaca and
				// pCodigoCadastroFavorecido as strings and pAdministradora as an int, and none of
				// them is checked here.
				retornoWSTag = this.valePedagio.ConsultarTagPedagio(pGrupo, pEmpresa, pNumeroTag, pPlaca, pCodigoCadastroFavorecido, pAdministradora);
				result = retornoWSTag;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.valePedagio.Url == null) ? "" : this.valePedagio.Url;
				retornoWSTag.Erro = true;
				retornoWSTag.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", text, text2, text3, text4);
				result = retornoWSTag;
			}
			finally
			{
				this.valePedagio.Dispose();
			}
			return result;
		}

		public RetornoValePedagio PagarPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
		{
			RetornoValePedagio retornoValePedagio = new RetornoValePedagio();
			RetornoValePedagio result;
			try
			{
				// This follows the same pattern: an exception becomes a RetornoValePedagio with
				// SituacaoEnvio Item2, and the proxy is disposed whether or not the call
				// succeeded.
				retornoValePedagio = this.valePedagio.PagarPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
				result = retornoValePedagio;
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
				string text = (ex.Message == null) ? "" : ex.Message.ToString();
				string text2 = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
				string text3 = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();
				string text4 = (this.valePedagio.Url == null) ? "" : this.valePedagio.Url;
				retornoValePedagio.SituacaoEnvio = SituacaoEnvio.Item2;
				retornoValePedagio.MensagemCompleta = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", text, text2, text3, text4);
				result = retornoValePedagio;
			}
			finally
			{
				this.valePedagio.Dispose();
			}
			return result;
		}
	}
}
