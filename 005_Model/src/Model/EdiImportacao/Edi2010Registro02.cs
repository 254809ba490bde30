/*
 * A 02 record under an invoice: vehicle, prefix, tag and category, plus a declared count of 03
 * records and the 03 list itself.
 */
using System.Collections.Generic;

namespace Model.EdiImportacao
{
    public class Edi2010Registro02
    {
        public int IDENTIFICADORREGISTRO { get; set; }

        public string VEICULO { get; set; }

        public string PREFIXO { get; set; }

        public string TAG { get; set; }

        public string CATEGORIA { get; set; }

        public int QUANTIDADEREGISTROS03 { get; set; }

        public List<Edi2010Registro03> Edi2010Registro03 { get; set; }
    }
}
