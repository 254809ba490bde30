/*
 * A 0 record with a generation date and software name, parenting the list of 1 records.
 */
using System;
using System.Collections.Generic;
namespace Model.EdiImportacao
{
    public class Edi350Registro0
    {
        public int IDENTIFICADORREGISTRO { get; set; }

        public DateTime DTGERACAOARQUIVO { get; set; }

        public string SOFTWARE { get; set; }
        public List<Edi350Registro1> Edi350Registro1 { get; set; }
    }
}
