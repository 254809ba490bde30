/*
 * Status of an entry in the e-mail queue. Executando is 99, and the upper-case names, Enviado and
 * Erro are aliases of the earlier values.
 */
namespace Model.Enums
{
    public enum SituacaoEmailOcorrenciaFilaEmail
    {
        Pendente = 1,
        Gerado = 2,
        NaoGerado = 3,
        ComErro = 4,
        PendenteComprovante = 5,
        Executando = 99,
        AGUARDANDO_EXECUCAO = Pendente,
        EXECUCAO_INTERROMPIDA = Executando,
        Enviado = Gerado,
        Erro = ComErro,
    }
}
