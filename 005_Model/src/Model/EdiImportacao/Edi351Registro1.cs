/*
 * A 351 record of type 1. It repeats the chartering fields of Edi350Registro1, adds decimal bases
 * and amounts for IRRF, INSS and SEST/SENAT plus gross and net values, and keeps child lists of 2
 * and 3 records.
 */
using System;
using System.Collections.Generic;

namespace Model.EdiImportacao
{
    public class Edi351Registro1
    {
        public int IDENTIFICADOR { get; set; }

        public string CNPJFILIAL { get; set; }

        public int UNIDADE { get; set; }

        public int NUMEROAFRETAMENTO { get; set; }

        public DateTime DTEMISSAO { get; set; }

        public string CNPJCPFCODIGOPROPRIETARIO { get; set; }

        public string CNPJCPFCODIGOMOTORISTA { get; set; }

        public decimal VALORTOTALPARCELAS { get; set; }

        public string PLACA { get; set; }

        public string NUMEROCIOT { get; set; }

        public int IDVIAGEMPEFCLIENTE { get; set; }

        public string IDVIAGEMPEFADM { get; set; }

        public string SITUACAO { get; set; }

        public string IDENTIFICACAOAFRETAMENTOCLIENTE { get; set; }

        /// <summary>
        /// Each tax arrives as a pair: a base and an amount. The type computes nothing, so
        /// VLRLIQUIDO is whatever the reader stores; it is not derived from VLRBRUTO minus the
        /// taxes.
        /// </summary>
        public decimal VLRBASEIRRF { get; set; }

        public decimal VLRIRRF { get; set; }

        public decimal VLRBASEINSS { get; set; }

        public decimal VLRINSS { get; set; }

        public decimal VLRBASESESTSENAT { get; set; }

        public decimal VLRSESTSENAT { get; set; }

        public decimal VLRBRUTO { get; set; }

        public decimal VLRLIQUIDO { get; set; }


        public List<Edi351Registro2> Edi351Registro2 { get; set; }
        public List<Edi351Registro3> Edi351Registro3 { get; set; }
    }
}
