/*
 * Kind of access token, with two members numbered 1 and 2.
 */
namespace Model.Enums
{
    public enum TokenAcesso
    {
        TokenAcessoServico = 1,
        TokenAcessoEvriDex = 2
    }
}
