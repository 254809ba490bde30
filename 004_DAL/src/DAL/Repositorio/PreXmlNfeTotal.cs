/*
 * Repository for Model.ImportacaoModelo.PreXmlNfeTotal in which each write reports its outcome by
 * return value. inserir gives a row or null, alterar and deletar give true or false, and
 * exceptions stop at the logger.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Repositorio
{
    public class PreXmlNfeTotal : Base.Repositorio<Model.ImportacaoModelo.PreXmlNfeTotal>, IDisposable
    {
        public PreXmlNfeTotal() : base() {}
		public PreXmlNfeTotal(ITransacao trx) : base(trx) { }

		/// <summary>
		/// The get on key() runs before insert so an existing row is returned rather than inserted
		/// a second time.
		/// </summary>
		public Model.ImportacaoModelo.PreXmlNfeTotal inserir(Model.ImportacaoModelo.PreXmlNfeTotal preXmlNfeTotal)
		{
			Model.ImportacaoModelo.PreXmlNfeTotal _preXmlNfeTotal = get(preXmlNfeTotal.key());
			if (_preXmlNfeTotal == null)
			{
				try
				{
					_preXmlNfeTotal = insert(preXmlNfeTotal);
					return _preXmlNfeTotal;
				}
				catch (Exception e)
				{
					Logger.Logger.error(ToString(), e);
					return _preXmlNfeTotal;
				}
			}
			else
			{
				Logger.Logger.debug(ToString(), "PreXmlNfeTotal :" + preXmlNfeTotal.keyToString()+ " Já existe");
				return _preXmlNfeTotal;
			}
		}

		/// <summary>
		/// A missing row and a failed update both return false. Only the first is logged at debug
		/// level.
		/// </summary>
		public bool alterar(Model.ImportacaoModelo.PreXmlNfeTotal preXmlNfeTotal)
		{
			Model.ImportacaoModelo.PreXmlNfeTotal _preXmlNfeTotal = get(preXmlNfeTotal.key());
			if (_preXmlNfeTotal != null)
			{
				try
				{
					update(preXmlNfeTotal);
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
				Logger.Logger.debug(ToString(), "PreXmlNfeTotal :" + preXmlNfeTotal.keyToString()+ " Não Existe");
				return false;
			}
		}

		/// <summary>
		/// No key check here: true means delete returned normally.
		/// </summary>
		public bool deletar(Model.ImportacaoModelo.PreXmlNfeTotal preXmlNfeTotal)
		{
			try
			{
				delete(preXmlNfeTotal);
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
