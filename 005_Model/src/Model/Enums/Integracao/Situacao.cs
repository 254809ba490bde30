namespace Model.Enums.Integracao
{
    /// <summary>
    /// erro is 100, away from the 1 to 5 sequence, so statuses added later can continue from 6.
    /// </summary>
    public enum Situacao
    {
        pendente = 1, // Aguardando: nao ta no Fleet
        processado = 2, // inserido na base dos Cte
        enviadoXML = 3, // tem PDF disponivel para interacao e tem os anexos
        enviadoDACTE = 4, //conseguido enviar o email com os XML e o PDF
        cancelado = 5, // cte cancelado
        erro = 100 // erro na integracao
    }
}
