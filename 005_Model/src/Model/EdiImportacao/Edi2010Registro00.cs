/*
 * A 00 record: generation date, a declared count of 01 records kept apart from its list, and child
 * lists of 01, 04 and 05 records.
 */
using System;
using System.Collections.Generic;

namespace Model.EdiImportacao
{
    public class Edi2010Registro00
    {
        public int IDENTIFICADORREGISTRO { get; set; }

        public DateTime DTGERACAOARQUIVO { get; set; }

        public int QUANTIDADEREGISTROS01 { get; set; }

        public List<Edi2010Registro01> Edi2010Registro01 { get; set; }

        public List<Edi2010Registro04> Edi2010Registro04 { get; set; }

        public List<Edi2010Registro05> Edi2010Registro05 { get; set; }
    }
}
