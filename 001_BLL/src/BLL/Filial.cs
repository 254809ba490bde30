/*
 * Looks up a Filial by exact cnpj match, returning the first match or null when none exists.
 */
using Model;
using System.Linq;
using DAL.Repositorio;
using DAL.Repositorio.Base;

namespace BLL
{
	public class Filial
	{
		public Model.Filial buscarFilial(string cnpj)
		{
			DAL.Repositorio.Filial filial = new DAL.Repositorio.Filial();
			return filial.getWhere(x => x.cnpj == cnpj).FirstOrDefault();
		}
	}
}
