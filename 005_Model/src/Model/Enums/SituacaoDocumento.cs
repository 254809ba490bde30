/*
 * Document status 1 to 5, with alias names that reuse those values. Enum.ToString on a shared
 * value may return any of its names.
 */
namespace Model.Enums
{
    /// <summary>
    /// Todos os documentos
    /// </summary>
    public enum SituacaoDocumento
    {
        Processado = 1,
        ProcessadoComErro = 2,
        PendenteDeProcessamento = 3,
        JaImportado = 4,
        Cancelado = 5,
        Cadastrado = Processado,
        IMPORTADO = Processado,
        ENVIADO = Processado,
        /// <summary>
        /// NaoImportado equals 4, while NAO_IMPORTADO below equals 3.
        /// </summary>
        NaoImportado = JaImportado,
        NAO_IMPORTADO = PendenteDeProcessamento,
        ERRO = ProcessadoComErro,
        CANCELADO = Cancelado,
    }
}
