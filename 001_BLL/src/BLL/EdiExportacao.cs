/*
 * Declares EdiExportacao as a business class with no members.
 */
using Model;
using DAL.Repositorio;
using DAL.Repositorio.Base;

namespace BLL
{
	public class EdiExportacao
	{

	}

}
