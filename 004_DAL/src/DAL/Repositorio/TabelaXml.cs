/*
 * Model.TabelaXml repository that checks by key() before inserting or updating and turns
 * exceptions into logged null or false results.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Repositorio
{
    public class TabelaXml : Base.Repositorio<Model.TabelaXml>, IDisposable
    {
        public TabelaXml() : base() {}
		public TabelaXml(ITransacao trx) : base(trx) { }

		/// <summary>
		/// An existing key returns the stored row untouched. A throwing insert returns null because
		/// the empty lookup result is still held.
		/// </summary>
		public Model.TabelaXml inserir(Model.TabelaXml tabelaXml)
		{
			Model.TabelaXml _tabelaXml = get(tabelaXml.key());
			if (_tabelaXml == null)
			{
				try
				{
					_tabelaXml = insert(tabelaXml);
					return _tabelaXml;
				}
				catch (Exception e)
				{
					Logger.Logger.error(ToString(), e);
					return _tabelaXml;
				}
			}
			else
			{
				Logger.Logger.debug(ToString(), "TabelaXml :" + tabelaXml.keyToString()+ " Já existe");
				return _tabelaXml;
			}
		}

		/// <summary>
		/// Returns true only if a row exists under the key and update does not throw.
		/// </summary>
		public bool alterar(Model.TabelaXml tabelaXml)
		{
			Model.TabelaXml _tabelaXml = get(tabelaXml.key());
			if (_tabelaXml != null)
			{
				try
				{
					update(tabelaXml);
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
				Logger.Logger.debug(ToString(), "TabelaXml :" + tabelaXml.keyToString()+ " Não Existe");
				return false;
			}
		}

		/// <summary>
		/// Delete runs without an existence check.
		/// </summary>
		public bool deletar(Model.TabelaXml tabelaXml)
		{
			try
			{
				delete(tabelaXml);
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
