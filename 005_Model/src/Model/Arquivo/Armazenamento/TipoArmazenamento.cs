namespace Model.Arquivo.Armazenamento
{
    /// <summary>Onde o conteúdo do arquivo binário fica (configuracaoarmazenamento.tipoarmazenamento).</summary>
    public enum TipoArmazenamento
    {
        BancoDados = 1,
        GoogleDrive = 2,
        Disco = 3
    }

    /// <summary>Como o arquivo binário foi incluído (arquivobinario.tipoinclusao).</summary>
    public enum TipoInclusao
    {
        Arquivo = 1
    }
}
