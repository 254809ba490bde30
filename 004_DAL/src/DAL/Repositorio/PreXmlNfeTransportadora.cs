/*
 * Wraps base repository calls for Model.ImportacaoModelo.PreXmlNfeTransportadora. Reads by key()
 * decide whether inserir inserts and whether alterar updates, while deletar skips the read. The
 * ITransacao constructor hands the transaction to the base; the other uses the base default.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Repositorio
{
    public class PreXmlNfeTransportadora : Base.Repositorio<Model.ImportacaoModelo.PreXmlNfeTransportadora>, IDisposable
    {
        public PreXmlNfeTransportadora() : base() {}
		public PreXmlNfeTransportadora(ITransacao trx) : base(trx) { }

		/// <summary>
		/// Returns the existing row when the key is taken, the inserted row on success, and null
		/// when insert throws.
		/// </summary>
		public Model.ImportacaoModelo.PreXmlNfeTransportadora inserir(Model.ImportacaoModelo.PreXmlNfeTransportadora preXmlNfeTransportadora)
		{
			Model.ImportacaoModelo.PreXmlNfeTransportadora _preXmlNfeTransportadora = get(preXmlNfeTransportadora.key());
			if (_preXmlNfeTransportadora == null)
			{
				try
				{
					_preXmlNfeTransportadora = insert(preXmlNfeTransportadora);
					return _preXmlNfeTransportadora;
				}
				catch (Exception e)
				{
					Logger.Logger.error(ToString(), e);
					return _preXmlNfeTransportadora;
				}
			}
			else
			{
				Logger.Logger.debug(ToString(), "PreXmlNfeTransportadora :" + preXmlNfeTransportadora.keyToString()+ " Já existe");
				return _preXmlNfeTransportadora;
			}
		}

		/// <summary>
		/// Passes the argument, not the row read by get, to update. The read only decides whether
		/// update runs.
		/// </summary>
		public bool alterar(Model.ImportacaoModelo.PreXmlNfeTransportadora preXmlNfeTransportadora)
		{
			Model.ImportacaoModelo.PreXmlNfeTransportadora _preXmlNfeTransportadora = get(preXmlNfeTransportadora.key());
			if (_preXmlNfeTransportadora != null)
			{
				try
				{
					update(preXmlNfeTransportadora);
					return true;
				}
				catch (Exception e)
				{
					Logger.Logger.error(ToString(), e);
					return false;
				}
			}
			else
			{
				Logger.Logger.debug(ToString(), "PreXmlNfeTransportadora :" + preXmlNfeTransportadora.keyToString()+ " Não Existe");
				return false;
			}
		}

		/// <summary>
		/// Exceptions from delete are logged and turned into false.
		/// </summary>
		public bool deletar(Model.ImportacaoModelo.PreXmlNfeTransportadora preXmlNfeTransportadora)
		{
			try
			{
				delete(preXmlNfeTransportadora);
				return true;
			}
			catch (Exception e)
			{
				Logger.Logger.error(ToString(), e);
			}
			return false;
		}
	}
}
