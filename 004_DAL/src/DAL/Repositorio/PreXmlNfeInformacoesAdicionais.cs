/*
 * Persists Model.ImportacaoModelo.PreXmlNfeInformacoesAdicionais rows through the base repository.
 * inserir and alterar read by key() first and choose their branch on whether a row came back,
 * while deletar goes straight to delete. All three log exceptions under ToString() and never
 * rethrow them.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Repositorio
{
    public class PreXmlNfeInformacoesAdicionais : Base.Repositorio<Model.ImportacaoModelo.PreXmlNfeInformacoesAdicionais>, IDisposable
    {
        public PreXmlNfeInformacoesAdicionais() : base() {}
		public PreXmlNfeInformacoesAdicionais(ITransacao trx) : base(trx) { }

		/// <summary>
		/// Callers cannot tell a fresh insert from a duplicate by the return value alone, since
		/// both give a non-null row. Null means insert threw.
		/// </summary>
		public Model.ImportacaoModelo.PreXmlNfeInformacoesAdicionais inserir(Model.ImportacaoModelo.PreXmlNfeInformacoesAdicionais preXmlNfeInformacoesAdicionais)
		{
			Model.ImportacaoModelo.PreXmlNfeInformacoesAdicionais _preXmlNfeInformacoesAdicionais = get(preXmlNfeInformacoesAdicionais.key());
			if (_preXmlNfeInformacoesAdicionais == null)
			{
				try
				{
					_preXmlNfeInformacoesAdicionais = insert(preXmlNfeInformacoesAdicionais);
					return _preXmlNfeInformacoesAdicionais;
				}
				catch (Exception e)
				{
					Logger.Logger.error(ToString(), e);
					return _preXmlNfeInformacoesAdicionais;
				}
			}
			else
			{
				Logger.Logger.debug(ToString(), "PreXmlNfeInformacoesAdicionais :" + preXmlNfeInformacoesAdicionais.keyToString()+ " Já existe");
				return _preXmlNfeInformacoesAdicionais;
			}
		}

		/// <summary>
		/// Returns true only when the key lookup finds a row and update completes without an
		/// exception.
		/// </summary>
		public bool alterar(Model.ImportacaoModelo.PreXmlNfeInformacoesAdicionais preXmlNfeInformacoesAdicionais)
		{
			Model.ImportacaoModelo.PreXmlNfeInformacoesAdicionais _preXmlNfeInformacoesAdicionais = get(preXmlNfeInformacoesAdicionais.key());
			if (_preXmlNfeInformacoesAdicionais != null)
			{
				try
				{
					update(preXmlNfeInformacoesAdicionais);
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
				Logger.Logger.debug(ToString(), "PreXmlNfeInformacoesAdicionais :" + preXmlNfeInformacoesAdicionais.keyToString()+ " Não Existe");
				return false;
			}
		}

		/// <summary>
		/// Any exception from delete is logged and becomes false.
		/// </summary>
		public bool deletar(Model.ImportacaoModelo.PreXmlNfeInformacoesAdicionais preXmlNfeInformacoesAdicionais)
		{
			try
			{
				delete(preXmlNfeInformacoesAdicionais);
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
