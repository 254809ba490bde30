/*
 * Declares the business class PagamentoEletronicoFrete, which has no members.
 */
namespace BLL
{
    public class PagamentoEletronicoFrete
    {
    }
}
