/*
 * A 99 record that holds integer totals of the 01, 02 and 03 records.
 */
namespace Model.EdiImportacao
{
    public class Edi2010Registro99
    {
        public int IDENTIFICADORREGISTRO { get; set; }

        public int TOTALREGISTROS01 { get; set; }

        public int TOTALREGISTROS02 { get; set; }

        public int TOTALREGISTROS03 { get; set; }
    }
}
