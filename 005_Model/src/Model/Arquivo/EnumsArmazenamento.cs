namespace Model.Arquivo
{
    /// <summary>Situação do registro de armazenamentosincronizacao.</summary>
    public enum Situacao
    {
        Erro = 3
    }

    /// <summary>Valores de armazenamentosincronizacao.excluirarquivo: excluir o arquivo da origem.</summary>
    public enum ExcOrigem
    {
        Sim = 1
    }

    /// <summary>Valores de configuracaoarmazenamento.configuracaovalidada.</summary>
    public enum ConfiguracaoValidada
    {
        Validada = 1
    }
}
