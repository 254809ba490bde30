/*
 * Declares an empty business-layer class that has no members.
 */
using DAL;
using DAL.Repositorio;
using DAL.Repositorio.Base;
using Logger;
using System.Web.Services;

namespace BLL
{
    public class EditipoRegistroCampoTabela
    {
       
    }


}
