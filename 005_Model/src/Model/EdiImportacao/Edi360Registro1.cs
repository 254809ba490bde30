/*
 * A 360 record of type 1 that joins one expected receipt with client registration data. Receipt
 * fields: branch CNPJ, unit, flow group and subgroup, reduced code, client document, expected
 * receipt date and credit value. Client fields: name, state registration, address, phones,
 * description and registration type.
 */
using System;

namespace Model.EdiImportacao
{
    public class Edi360Registro1
    {
        public int IDENTIFICADOREGISTRO { get; set; }

        public string CNPJFILIAL { get; set; }

        public int UNIDADE { get; set; }

        public int GRUPOFLUXO { get; set; }

        public int SUBGRUPOFLUXO { get; set; }

        public int REDUZIDO { get; set; }

        public string CNPJCPFCLIENTE { get; set; }

        public DateTime DTPREVISAORECEBIMENTO { get; set; }

        public decimal VALORCREDITO { get; set; }

        public string RAZAOSOCIAL { get; set; }

        public string INSCRICAOESTADUAL { get; set; }

        public string ENDERECO { get; set; }

        /// <summary>
        /// NUMERO and CEP are ints, so leading zeros in the source text are dropped on conversion.
        /// </summary>
        public int NUMERO { get; set; }

        public string BAIRRO { get; set; }

        public string CIDADE { get; set; }

        public string CODIGOMUNICIPIO { get; set; }

        public int CEP { get; set; }

        public string COMPLEMENTO { get; set; }

        public string UF { get; set; }

        public string TELEFONE { get; set; }

        public string CELULAR { get; set; }

        public string DESCRICAO { get; set; }

        public int TIPOCADASTRO { get; set; }

    }
}
