/*
 * A 3 record for one installment: sequence, type, number, due date, decimal value and an integer
 * installment status.
 */
using System;

namespace Model.EdiImportacao
{
    public class Edi350Registro3
    {
        public int IDENTIFICADORDOREGISTRO { get; set; }

        public int SEQUENCIAPARCELA { get; set; }

        public int TIPOPARCELA { get; set; }

        public string IDNUMEROPARCELA { get; set; }

        public DateTime DTVENCIMENTO { get; set; }

        public decimal VALOR { get; set; }

        public int SITUACAOPARCELA { get; set; }
    }
}
