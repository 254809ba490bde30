/*
 * Persistence for Model.TabelaXmlCampo. inserir and alterar consult get(key()) to pick a branch,
 * deletar calls delete directly, and every exception is logged under ToString() and absorbed.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Repositorio
{
    public class TabelaXmlCampo : Base.Repositorio<Model.TabelaXmlCampo>, IDisposable
    {
        public TabelaXmlCampo() : base() {}
		public TabelaXmlCampo(ITransacao trx) : base(trx) { }

		/// <summary>
		/// Example: inserting a TabelaXmlCampo whose key is already stored yields that stored
		/// instance and a debug message with keyToString(). No insert is attempted.
		/// </summary>
		public Model.TabelaXmlCampo inserir(Model.TabelaXmlCampo tabelaXmlCampo)
		{
			Model.TabelaXmlCampo _tabelaXmlCampo = get(tabelaXmlCampo.key());
			if (_tabelaXmlCampo == null)
			{
				try
				{
					_tabelaXmlCampo = insert(tabelaXmlCampo);
					return _tabelaXmlCampo;
				}
				catch (Exception e)
				{
					Logger.Logger.error(ToString(), e);
					return _tabelaXmlCampo;
				}
			}
			else
			{
				Logger.Logger.debug(ToString(), "TabelaXmlCampo :" + tabelaXmlCampo.keyToString()+ " Já existe");
				return _tabelaXmlCampo;
			}
		}

		/// <summary>
		/// A missing key returns false before update is reached. An update exception also returns
		/// false, after an error log.
		/// </summary>
		public bool alterar(Model.TabelaXmlCampo tabelaXmlCampo)
		{
			Model.TabelaXmlCampo _tabelaXmlCampo = get(tabelaXmlCampo.key());
			if (_tabelaXmlCampo != null)
			{
				try
				{
					update(tabelaXmlCampo);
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
				Logger.Logger.debug(ToString(), "TabelaXmlCampo :" + tabelaXmlCampo.keyToString()+ " Não Existe");
				return false;
			}
		}

		public bool deletar(Model.TabelaXmlCampo tabelaXmlCampo)
		{
			try
			{
				delete(tabelaXmlCampo);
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
