/*
 * Carries XML search parameters as strings: CNPJ, token, issue date and an issue-time window.
 */
namespace Model.DorleLio
{
    public class PetrobrasBuscaXML
    {
        public string cnpj { get; set; }
        public string token { get; set; }
        public string dataEmissao { get; set; }
        public string horaEmissaoInicial { get; set; }
        public string horaEmissaoFinal { get; set; }
    }
}
