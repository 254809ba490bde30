/*
 * Add, change and remove operations for Model.ImportacaoModelo.PreXmlNfeIde rows. Inserts and
 * updates check by key() before writing, and exceptions become logged null or false results.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Repositorio
{
    public class PreXmlNfeIde : Base.Repositorio<Model.ImportacaoModelo.PreXmlNfeIde>, IDisposable
    {
        public PreXmlNfeIde() : base() {}
		public PreXmlNfeIde(ITransacao trx) : base(trx) { }

		/// <summary>
		/// A duplicate key is not an error: the existing row is logged at debug level and returned
		/// in place of the new one. A throwing insert yields null.
		/// </summary>
		public Model.ImportacaoModelo.PreXmlNfeIde inserir(Model.ImportacaoModelo.PreXmlNfeIde preXmlNfeIde)
		{
			Model.ImportacaoModelo.PreXmlNfeIde _preXmlNfeIde = get(preXmlNfeIde.key());
			if (_preXmlNfeIde == null)
			{
				try
				{
					_preXmlNfeIde = insert(preXmlNfeIde);
					return _preXmlNfeIde;
				}
				catch (Exception e)
				{
					Logger.Logger.error(ToString(), e);
					return _preXmlNfeIde;
				}
			}
			else
			{
				Logger.Logger.debug(ToString(), "PreXmlNfeIde :" + preXmlNfeIde.keyToString()+ " Já existe");
				return _preXmlNfeIde;
			}
		}

		/// <summary>
		/// Update only runs once get finds a row under the same key. The argument, not the
		/// looked-up row, is what gets passed to update.
		/// </summary>
		public bool alterar(Model.ImportacaoModelo.PreXmlNfeIde preXmlNfeIde)
		{
			Model.ImportacaoModelo.PreXmlNfeIde _preXmlNfeIde = get(preXmlNfeIde.key());
			if (_preXmlNfeIde != null)
			{
				try
				{
					update(preXmlNfeIde);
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
				Logger.Logger.debug(ToString(), "PreXmlNfeIde :" + preXmlNfeIde.keyToString()+ " Não Existe");
				return false;
			}
		}

		public bool deletar(Model.ImportacaoModelo.PreXmlNfeIde preXmlNfeIde)
		{
			try
			{
				delete(preXmlNfeIde);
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
