/*
 * A 05 record with the same ID, plate and value fields as a 04 record.
 */
namespace Model.EdiImportacao
{
    public class Edi2010Registro05
    {
        public int ID { get; set; }

        public string PLACA { get; set; }

        public decimal VALOR { get; set; }
    }
}
