/*
 * Document type codes with gaps between the values, such as 6 for Conhecimento and 23 for
 * Manifesto. CTE, NFE and MDFE are aliases of 6, 12 and 23.
 */
namespace Model.Enums
{
    public enum TipoDeDocumento
    {
        NotaFiscalEntrada = 1,
        Conhecimento = 6,
        NotaFiscalServico = 10,
        NotaFiscalSaida = 12,
        Manifesto = 23,
        Afretamento = 24,
        NotaFiscalSimples = 30,
        AbastecimentoInterno = 31,
        NotaFiscalSimplesPropriaAbastecimento = AbastecimentoInterno,
        NotaFiscalSimplesPropriaTransferencia = 32,
        CTE = Conhecimento,
        NFE = NotaFiscalSaida,
        MDFE = Manifesto,
        EdiCteFretePedagio = 33,
    }
}
