/*
 * A 351 record of type 0, with a generation date and software name, parenting the list of 1
 * records.
 */
using System;
using System.Collections.Generic;

namespace Model.EdiImportacao
{
    public class Edi351Registro0
    {
        public int IDENTIFICADORREGISTRO { get; set; }

        public DateTime DTGERACAOARQUIVO { get; set; }

        public string SOFTWARE { get; set; }
        public List<Edi351Registro1> Edi351Registro1 { get; set; }
    }
}
