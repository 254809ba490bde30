/*
 * A 04 record that pairs an ID and a plate with a decimal value.
 */
namespace Model.EdiImportacao
{
    public class Edi2010Registro04
    {
        public int ID { get; set; }

        public string PLACA { get; set; }

        public decimal VALOR { get; set; }
    }
}
