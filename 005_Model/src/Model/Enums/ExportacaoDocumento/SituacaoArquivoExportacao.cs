namespace Model.Enums.ExportacaoDocumento
{
    public enum SituacaoArquivoExportacao
    {
        /*Gravado sem itens para exportar (sem anexo)*/
        Branco = 1,
        /*Gravado com o arquivo (com anexo)*/
        Gerou = 2,
        /* Gerado sem o arquivo (arquivo nao foi gravado) */
        NaoGerou = 3,
        /* Quando for gerar o arquivo e pesquisar por um registro e a data/hora estiver antes do horario mínimo para gerar o arquivo
         * Quando isso ocorrer salva o status como horario não gerado e retorna o status como retorno da export
         * Quando aparecer os dados para exportar verificar se na situacao existe alguma que marcou o horario minimo, aí gera num arquivo novo
         * Gravar SituacaoExportacaoDocumentoEletronico como sendo: Aguarda Próximo Horário
         */
        HorarioNaoGerado = 4,
        /// <summary>
        /// These aliases reuse the numbers 1 to 4 of the names above, so they add no new stored
        /// value; ToString of such a value may return either name.
        /// </summary>
        Arquivo_Gerado = Gerou,
        Arquivo_Vazio = Branco,
        Erro = NaoGerou,
        Nao_Executou = HorarioNaoGerado,
    }
}
