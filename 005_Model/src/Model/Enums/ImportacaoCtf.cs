namespace Model.Enums
{
    /// <summary>Tipo do erro de pré-nota fiscal simples (pre_notafiscalsimples_erro).</summary>
    public enum TipoErro
    {
        ERRO = 1
    }

    /// <summary>Entidade a que o erro de importação se refere.</summary>
    public enum EntidadeErro
    {
        PRENOTASIMPLES = 1
    }

    /// <summary>Papel do cadastro no vínculo (cadastro_vinculo).</summary>
    public enum ClienteOuFornecedor
    {
        Fornecedor = 2
    }

    /// <summary>Valores de empresa_parametro.checarduplicidadenotafiscal.</summary>
    public enum ParametroDuplicidadeNotaFiscal
    {
        Personalizado = 1,
        SemEmissao = 2
    }

    /// <summary>Moeda do documento.</summary>
    public enum TipoMoeda
    {
        REAL = 1
    }

    /// <summary>Valores de pre_notafiscalsimples.executandoimportacao (1 executando, 2 finalizado).</summary>
    public enum ExecutandoImportacao
    {
        Finalizado = 2
    }

    /// <summary>Valores de empresa_parametro.utilizarcentrocustoedictf: de onde vem o centro de custo do EDI CTF.</summary>
    public static class EmCarreteiro
    {
        public const int RetornaCentroCustoCodigoCusto = 1;
        public const int RetornaCentroCustoTipoFrete = 2;
        public const int RetornaCentroCustoTrajeto = 3;
    }
}
