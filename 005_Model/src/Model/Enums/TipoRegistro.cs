/*
 * Record type codes 0 to 6, where each name's digit suffix matches its value. MOVIMENTO and
 * DETALHE are aliases of 2 and 3.
 */
namespace Model.Enums
{
    public enum TipoRegistro
    {
        NaoSeAplica0 = 0,
        RegistroBase1 = 1,
        DadosNotaFiscal2 = 2,
        DadosItensNotaFIscal3 = 3,
        FimNota4 = 4,
        DadosNotaFiscalFimNota5 = 5,
        DadosItensNotaFIscalFimNota6 = 6,
        MOVIMENTO = DadosNotaFiscal2,
        DETALHE = DadosItensNotaFIscal3,
    }
}
