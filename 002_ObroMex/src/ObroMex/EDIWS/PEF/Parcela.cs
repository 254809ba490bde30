/*
 * Forwards each method's arguments, built from grupo, empresa, filial and unidade plus a sequencia
 * or user value, to a PEF web service proxy and returns its reply. Each method logs any exception
 * under this type's name and returns null. Unlike ContratoFrete, no method here disposes the
 * proxy, so it stays undisposed across calls on the same instance.
 */
using ObroMex.PEFWS;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ObroMex.EDIWS.PEF
{
	public class Parcela
	{
		/// <summary>
		/// The proxy is created once in the constructor and is never disposed by this class.
		/// </summary>
		private ObroMex.PEFWS.PEF PEF;

		public Parcela()
		{
			this.PEF = new ObroMex.PEFWS.PEF();
			this.PEF.Url = Convert.ToString(Logger.Logger.buscaParametro("URLEDIWS")) + "/PEF.asmx";
			this.PEF.Timeout = 0x927c0;
		}

		public RetornoWSDrateVio AlterarSituacaoParcela(int grupo, int empresa, int filial, int unidade, int sequencia, int situacaoParcela)
		{
			try
			{
				return this.PEF.AlterarSituacaoParcela(grupo, empresa, filial, unidade, sequencia, situacaoParcela);
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			// Null here means the remote call threw, and the exception is recorded only in the
			// log.
			return null;
		}

		public RetornoWSDrateVio PagarParcela(int grupo, int empresa, int filial, int unidade, int sequencia)
		{
			try
			{
				return this.PEF.PagarParcela(grupo, empresa, filial, unidade, sequencia);
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			return null;
		}

		public List<RetornoWSDrateVio> PagarParcelasMarcadas(int grupo, int empresa, int filial, int unidade, int usuarioMark)
		{
			try
			{
				// A service that answers with an empty array gives an empty list. A thrown call,
				// or a null array that makes ToList throw, gives null.
				return this.PEF.PagarParcelasMarcadas(grupo, empresa, filial, unidade, usuarioMark).ToList();
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			return null;
		}

		public RetornoWSDrateVio ConsultarSituacaoParcela(int grupo, int empresa, int filial, int unidade, int sequencia)
		{
			try
			{
				return this.PEF.ConsultarSituacaoParcela(grupo, empresa, filial, unidade, sequencia);
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			return null;
		}

		public RetornoWSDrateVio AtualizarSituacaoParcela(int grupo, int empresa, int filial, int unidade, int sequencia)
		{
			try
			{
				return this.PEF.AtualizarSituacaoParcela(grupo, empresa, filial, unidade, sequencia);
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			return null;
		}

		public List<RetornoWSDrateVio> AtualizarSituacaoParacelasEmProcessamento(int grupo, int empresa, int filial, int unidade)
		{
			try
			{
				// The same rule applies here: an empty list means the service answered with
				// nothing, while null means the call or the ToList copy failed.
				return this.PEF.AtualizarSituacaoParacelasEmProcessamento(grupo, empresa, filial, unidade).ToList();
			}
			catch (Exception ex)
			{
				Logger.Logger.error(base.ToString(), ex);
			}
			return null;
		}
	}
}
