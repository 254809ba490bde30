/*
 * Key-checked insert and update plus a plain delete for Model.ImportacaoModelo.PreXmlNfeRemetente,
 * with exceptions logged and mapped to null or false return values.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Repositorio
{
    public class PreXmlNfeRemetente : Base.Repositorio<Model.ImportacaoModelo.PreXmlNfeRemetente>, IDisposable
    {
        public PreXmlNfeRemetente() : base() {}
		public PreXmlNfeRemetente(ITransacao trx) : base(trx) { }

		/// <summary>
		/// Example: if a row is already stored under the same key, the stored row is returned and
		/// insert is never called. If there is no row and insert throws, null comes back after the
		/// error is logged.
		/// </summary>
		public Model.ImportacaoModelo.PreXmlNfeRemetente inserir(Model.ImportacaoModelo.PreXmlNfeRemetente preXmlNfeRemetente)
		{
			Model.ImportacaoModelo.PreXmlNfeRemetente _preXmlNfeRemetente = get(preXmlNfeRemetente.key());
			if (_preXmlNfeRemetente == null)
			{
				try
				{
					_preXmlNfeRemetente = insert(preXmlNfeRemetente);
					return _preXmlNfeRemetente;
				}
				catch (Exception e)
				{
					Logger.Logger.error(ToString(), e);
					return _preXmlNfeRemetente;
				}
			}
			else
			{
				Logger.Logger.debug(ToString(), "PreXmlNfeRemetente :" + preXmlNfeRemetente.keyToString()+ " Já existe");
				return _preXmlNfeRemetente;
			}
		}

		/// <summary>
		/// A missing key is logged with keyToString() at debug level and returns false without
		/// calling update.
		/// </summary>
		public bool alterar(Model.ImportacaoModelo.PreXmlNfeRemetente preXmlNfeRemetente)
		{
			Model.ImportacaoModelo.PreXmlNfeRemetente _preXmlNfeRemetente = get(preXmlNfeRemetente.key());
			if (_preXmlNfeRemetente != null)
			{
				try
				{
					update(preXmlNfeRemetente);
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
				Logger.Logger.debug(ToString(), "PreXmlNfeRemetente :" + preXmlNfeRemetente.keyToString()+ " Não Existe");
				return false;
			}
		}

		public bool deletar(Model.ImportacaoModelo.PreXmlNfeRemetente preXmlNfeRemetente)
		{
			try
			{
				delete(preXmlNfeRemetente);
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
