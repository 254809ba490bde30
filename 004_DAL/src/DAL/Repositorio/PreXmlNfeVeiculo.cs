/*
 * Insert, update and delete for Model.ImportacaoModelo.PreXmlNfeVeiculo rows over the base
 * repository. key() lookups guard inserir and alterar, and every exception is logged rather than
 * thrown.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;

namespace DAL.Repositorio
{
    public class PreXmlNfeVeiculo : Base.Repositorio<Model.ImportacaoModelo.PreXmlNfeVeiculo>, IDisposable
    {
        public PreXmlNfeVeiculo() : base() {}
		public PreXmlNfeVeiculo(ITransacao trx) : base(trx) { }

		/// <summary>
		/// A non-null result does not mean a row was inserted: when the key already exists, the
		/// stored row is returned and only a debug message is logged.
		/// </summary>
		public Model.ImportacaoModelo.PreXmlNfeVeiculo inserir(Model.ImportacaoModelo.PreXmlNfeVeiculo preXmlNfeVeiculo)
		{
			Model.ImportacaoModelo.PreXmlNfeVeiculo _preXmlNfeVeiculo = get(preXmlNfeVeiculo.key());
			if (_preXmlNfeVeiculo == null)
			{
				try
				{
					_preXmlNfeVeiculo = insert(preXmlNfeVeiculo);
					return _preXmlNfeVeiculo;
				}
				catch (Exception e)
				{
					Logger.Logger.error(ToString(), e);
					return _preXmlNfeVeiculo;
				}
			}
			else
			{
				Logger.Logger.debug(ToString(), "PreXmlNfeVeiculo :" + preXmlNfeVeiculo.keyToString()+ " Já existe");
				return _preXmlNfeVeiculo;
			}
		}

		/// <summary>
		/// Returns false when get finds nothing under the key or when update throws.
		/// </summary>
		public bool alterar(Model.ImportacaoModelo.PreXmlNfeVeiculo preXmlNfeVeiculo)
		{
			Model.ImportacaoModelo.PreXmlNfeVeiculo _preXmlNfeVeiculo = get(preXmlNfeVeiculo.key());
			if (_preXmlNfeVeiculo != null)
			{
				try
				{
					update(preXmlNfeVeiculo);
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
				Logger.Logger.debug(ToString(), "PreXmlNfeVeiculo :" + preXmlNfeVeiculo.keyToString()+ " Não Existe");
				return false;
			}
		}

		/// <summary>
		/// Returns true whenever delete returns without throwing.
		/// </summary>
		public bool deletar(Model.ImportacaoModelo.PreXmlNfeVeiculo preXmlNfeVeiculo)
		{
			try
			{
				delete(preXmlNfeVeiculo);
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
