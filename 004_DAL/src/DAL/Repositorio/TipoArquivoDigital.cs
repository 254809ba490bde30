/*
 * Repository for Model.TipoArquivoDigital with insert guarded against existing keys, update
 * guarded against missing ones, and an unguarded delete. Failures come back as null or false after
 * logging.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Repositorio
{
    public class TipoArquivoDigital : Base.Repositorio<Model.TipoArquivoDigital>, IDisposable
    {
        public TipoArquivoDigital() : base() {}
		public TipoArquivoDigital(ITransacao trx) : base(trx) { }

		/// <summary>
		/// Three outcomes: the stored row for a duplicate key, the result of insert for a new key,
		/// or null when insert throws.
		/// </summary>
		public Model.TipoArquivoDigital inserir(Model.TipoArquivoDigital tipoArquivoDigital)
		{
			Model.TipoArquivoDigital _tipoArquivoDigital = get(tipoArquivoDigital.key());
			if (_tipoArquivoDigital == null)
			{
				try
				{
					_tipoArquivoDigital = insert(tipoArquivoDigital);
					return _tipoArquivoDigital;
				}
				catch (Exception e)
				{
					Logger.Logger.error(ToString(), e);
					return _tipoArquivoDigital;
				}
			}
			else
			{
				Logger.Logger.debug(ToString(), "TipoArquivoDigital :" + tipoArquivoDigital.keyToString()+ " Já existe");
				return _tipoArquivoDigital;
			}
		}

		/// <summary>
		/// Lookup and update are separate calls, and the looked-up row is only used for the null
		/// check.
		/// </summary>
		public bool alterar(Model.TipoArquivoDigital tipoArquivoDigital)
		{
			Model.TipoArquivoDigital _tipoArquivoDigital = get(tipoArquivoDigital.key());
			if (_tipoArquivoDigital != null)
			{
				try
				{
					update(tipoArquivoDigital);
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
				Logger.Logger.debug(ToString(), "TipoArquivoDigital :" + tipoArquivoDigital.keyToString()+ " Não Existe");
				return false;
			}
		}

		/// <summary>
		/// Returns false only when delete throws, and the exception is logged first.
		/// </summary>
		public bool deletar(Model.TipoArquivoDigital tipoArquivoDigital)
		{
			try
			{
				delete(tipoArquivoDigital);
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
