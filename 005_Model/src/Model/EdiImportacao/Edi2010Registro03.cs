/*
 * A 03 leaf record: issue date, concessionaire and plaza codes, category and a decimal value. It
 * has no children.
 */
using System;

namespace Model.EdiImportacao
{
    public class Edi2010Registro03
    {
        public int IDENTIFICADORREGISTRO { get; set; }

        public DateTime DTEMISSAO { get; set; }

        public int CODIGOCONCESSIONARIA { get; set; }

        public int CODIGOPRACA { get; set; }

        public string CATEGORIA { get; set; }

        public decimal VALOR { get; set; }
    }
}
