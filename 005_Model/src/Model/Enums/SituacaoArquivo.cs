namespace Model.Enums
{
    /// <summary>
    /// Representa a situação do Arquivo
    /// </summary>
    public enum SituacaoArquivo
    {
        /// <summary>
        /// Situação do Arquivo: Recebido!
        /// </summary>
        Recebido = 1,

        /// <summary>
        /// Situação do Arquivo: Erro na estrutura de dados!
        /// </summary>
        ErroEstruturaDado = 2,

        /// <summary>
        /// Situação do Arquivo: Erro ao processar!
        /// </summary>
        ErroProcessar = 3,

        /// <summary>
        /// Situação do Arquivo: Processado com sucesso!
        /// </summary>
        Processado = 4,

        /// <summary>
        /// Situação do Arquivo: Processado com ao menos 1 erro!
        /// </summary>
        ProcessadoComErro = 5,

        /// <summary>
        /// Situação do Arquivo: Arquivo já importado
        /// </summary>
        ArquivoJaImportado = 6,
        /// <summary>
        /// Everything from here is an alias except Erro_Rollback. Processando is stored as 1, and
        /// Ok, Sucesso, PROCESSADO, FinalizadoComSucesso and ARQUIVO_VINCULADO are all stored as 4.
        /// </summary>
        Processando = Recebido,
        PROCESSADO = Processado,
        FinalizadoComSucesso = Processado,
        Sucesso = Processado,
        ARQUIVO_VINCULADO = Processado,
        ERRO = ErroProcessar,
        Erro = ErroProcessar,
        PROCESSAMENTO_ERRO = ErroProcessar,
        ContemErros = ProcessadoComErro,
        IMPORTADO_COM_ERRO = ProcessadoComErro,
        Atencao = ProcessadoComErro,
        /// <summary>
        /// ARQUIVO_REJEITADO maps to ErroProcessar (3), not ErroEstruturaDado (2); only Invalido
        /// reuses 2.
        /// </summary>
        ARQUIVO_REJEITADO = ErroProcessar,
        Ok = Processado,
        Invalido = ErroEstruturaDado,
        Com_Aviso = ProcessadoComErro,
        /// <summary>
        /// Erro_Rollback (7) is the only new value in this block. ToString on 3, 4 or 5 may return
        /// any alias name, so persist and compare the number.
        /// </summary>
        Erro_Rollback = 7,
    }
}
