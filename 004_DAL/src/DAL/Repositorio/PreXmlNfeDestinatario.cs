/*
 * Wraps the base repository for Model.ImportacaoModelo.PreXmlNfeDestinatario so callers get null
 * or false instead of exceptions, and every failure is logged with ToString() as the source.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Repositorio
{
    public class PreXmlNfeDestinatario : Base.Repositorio<Model.ImportacaoModelo.PreXmlNfeDestinatario>, IDisposable
    {
        public PreXmlNfeDestinatario() : base() {}
		public PreXmlNfeDestinatario(ITransacao trx) : base(trx) { }

		/// <summary>
		/// When the key already exists, the stored row is returned unchanged. Otherwise it returns
		/// what insert gives back, or null when insert throws, because the variable still holds the
		/// empty lookup result.
		/// </summary>
		public Model.ImportacaoModelo.PreXmlNfeDestinatario inserir(Model.ImportacaoModelo.PreXmlNfeDestinatario preXmlNfeDestinatario)
		{
			Model.ImportacaoModelo.PreXmlNfeDestinatario _preXmlNfeDestinatario = get(preXmlNfeDestinatario.key());
			if (_preXmlNfeDestinatario == null)
			{
				try
				{
					_preXmlNfeDestinatario = insert(preXmlNfeDestinatario);
					return _preXmlNfeDestinatario;
				}
				catch (Exception e)
				{
					Logger.Logger.error(ToString(), e);
					return _preXmlNfeDestinatario;
				}
			}
			else
			{
				Logger.Logger.debug(ToString(), "PreXmlNfeDestinatario :" + preXmlNfeDestinatario.keyToString()+ " Já existe");
				return _preXmlNfeDestinatario;
			}
		}

		/// <summary>
		/// False covers both a missing key and a failed update. Only the missing-key case is logged
		/// at debug level.
		/// </summary>
		public bool alterar(Model.ImportacaoModelo.PreXmlNfeDestinatario preXmlNfeDestinatario)
		{
			Model.ImportacaoModelo.PreXmlNfeDestinatario _preXmlNfeDestinatario = get(preXmlNfeDestinatario.key());
			if (_preXmlNfeDestinatario != null)
			{
				try
				{
					update(preXmlNfeDestinatario);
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
				Logger.Logger.debug(ToString(), "PreXmlNfeDestinatario :" + preXmlNfeDestinatario.keyToString()+ " Não Existe");
				return false;
			}
		}

		/// <summary>
		/// Unlike alterar, no lookup comes before the delete, so true only means delete did not
		/// throw.
		/// </summary>
		public bool deletar(Model.ImportacaoModelo.PreXmlNfeDestinatario preXmlNfeDestinatario)
		{
			try
			{
				delete(preXmlNfeDestinatario);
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
