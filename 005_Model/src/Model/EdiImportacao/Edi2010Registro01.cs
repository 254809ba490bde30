/*
 * A 01 record for one invoice: registration type, client document and code, number, issue and due
 * dates, total value, a declared count of 02 records, and the 02 list.
 */
using System;
using System.Collections.Generic;

namespace Model.EdiImportacao
{
    public class Edi2010Registro01
    {
        public int IDENTIFICADORREGISTRO { get; set; }

        public int TIPOCADASTRO { get; set; }

        public string CNPJCPFCODIGOCLIENTE { get; set; }

        public string CODIGOCLIENTE { get; set; }

        public int NUMEROFATURA { get; set; }

        public DateTime DTEMISSAOFATURA { get; set; }

        public DateTime DTVENCIMENTOFATURA { get; set; }

        public decimal VALORTOTALFATURA { get; set; }

        public int QUANTIDADEREGISTROS02 { get; set; }

        public List<Edi2010Registro02> Edi2010Registro02 { get; set; }
    }
}
