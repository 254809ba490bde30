/*
 * A 2 record with one party's registration data: corporate name, document, state registration,
 * full address, and phone and cell numbers. NUMERO and CEP are ints, so a leading zero in the
 * source text is lost when the value is converted.
 */
namespace Model.EdiImportacao
{
    public class Edi350Registro2
    {
        public string IDENTIFICADORREGISTRO { get; set; }

        public string RAZAOSOCIAL { get; set; }

        public string CNPJCPFCODIGO { get; set; }

        public string INSCRICAOESTADUAL { get; set; }

        public string ENDERECO { get; set; }

        public int NUMERO { get; set; }

        public string BAIRRO { get; set; }

        public string CIDADE { get; set; }

        public string CODIGOMUNICIPIO { get; set; }

        public int CEP { get; set; }

        public string COMPLEMENTO { get; set; }

        public string UF { get; set; }

        public string TELEFONE { get; set; }

        public string CELULAR { get; set; }

    }
}
