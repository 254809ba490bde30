/*
 * Declares the business class MensagemSistemaTraducao, which has no members.
 */
using DAL;
using DAL.Repositorio;
using DAL.Repositorio.Base;
using Model;
using Model.Base.Enum;

namespace BLL
{
    public class MensagemSistemaTraducao
    {
    }
}
