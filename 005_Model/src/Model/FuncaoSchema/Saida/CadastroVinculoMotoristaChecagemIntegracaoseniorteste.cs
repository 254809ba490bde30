/*
 * Holds one record whose short field names are kept exactly as they stand, mixing ints, strings
 * and one decimal, quares. Both fields whose names start with dat are strings, so any date format
 * passes through unparsed, and every int reads 0 when unset.
 */
namespace Model.FuncaoSchema.Saida
{
    public class CadastroVinculoMotoristaChecagemIntegracaoseniorteste
    {
        public int numEmp { get; set; }

        public string datres { get; set; }

        public string resexa { get; set; }

        public string descricao { get; set; }

        public decimal quares { get; set; }

        public int codfic { get; set; }

        public int oriexa { get; set; }

        public int codexa { get; set; }

        public int codate { get; set; }

        public string datsol { get; set; }

        /// <summary>
        /// codoEm and oEmexa keep their mixed casing, which matters for any case-sensitive name
        /// binding.
        /// </summary>
        public int codoEm { get; set; }

        public string tipope { get; set; }

        public int oEmexa { get; set; }

        public string sobave { get; set; }

        public string conppp { get; set; }

        public string sitexa { get; set; }

        public string tipexa { get; set; }

        public int codpar { get; set; }

        public string norAlt { get; set; }

        public string evores { get; set; }

        public string sitres { get; set; }

        public string expexc { get; set; }

        public int intexp { get; set; }
    }
}
