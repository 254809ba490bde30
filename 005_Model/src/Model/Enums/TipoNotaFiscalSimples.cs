/*
 * Kind of simple invoice, where 0 means not informed. Frete is an alias of 1 and ServicoDePedagio
 * of 3.
 */
namespace Model.Enums
{
    public enum TipoNotaFiscalSimples
    {
        NaoInformado = 0,
        CTF = 1,
        AbastecimentoInterno = 2,
        Pedagio = 3,
        Frete = CTF,
        ServicoDePedagio = Pedagio,
    }
}
