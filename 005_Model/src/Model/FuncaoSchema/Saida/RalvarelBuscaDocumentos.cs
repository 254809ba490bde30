/*
 * Holds one document row: ids, registration codes, a vehicle plate, a file name and the raw file
 * bytes, plus an access key, an equipment id and coordinates. Latitude and longitude are strings,
 * so no numeric parsing happens here.
 */
namespace Model.FuncaoSchema.Saida
{
    public class RalvarelBuscaDocumentos
    {
        public long id { get; set; }

        public long idArquivoDigital { get; set; }

        public string codigoCadastro { get; set; }

        public string codigoCadastroRecebedor { get; set; }

        public string placaVeiculo { get; set; }

        public string nomeArquivo { get; set; }

        public byte[] conteudoArquivo { get; set; }

        public string chaveAcessoDocumento { get; set; }

        public string idEquipamento { get; set; }

        public string latitude { get; set; }

        public string longitude { get; set; }
    }
}
