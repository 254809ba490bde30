/*
 * Describes a call of fnc_sequence with seven arguments. Each constructor supplies a leading
 * subset, and executar fills the rest with null, so the array length never changes.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    /// <summary>
    /// Declared without an access modifier, so only code in the same assembly can create it.
    /// </summary>
    class Sequence : Funcao
    {
        public Sequence(string tabela, int grupo, int empresa, int filial, int unidade, int tipoDocumento, string complemento)
        {
            executar(tabela, grupo, empresa, filial, unidade, tipoDocumento, complemento);
        }
        public Sequence(string tabela, int grupo, int empresa, int filial, int unidade, int tipoDocumento)
        {
            executar(tabela, grupo, empresa, filial, unidade, tipoDocumento, null);
        }
        public Sequence(string tabela, int grupo, int empresa, int filial, int unidade)
        {
            executar(tabela, grupo, empresa, filial, unidade, null, null);
        }
        public Sequence(string tabela, int grupo, int empresa, int filial)
        {
            executar(tabela, grupo, empresa, filial, null, null, null);
        }
        public Sequence(string tabela, int grupo, int empresa)
        {
            executar(tabela, grupo, empresa, null, null, null, null);
        }
        public Sequence(string tabela, int grupo)
        {
            executar(tabela, grupo, null, null, null, null, null);
        }
        public Sequence(string tabela)
        {
            executar(tabela, null, null, null, null, null, null);
        }
        /// <summary>
        /// For example, new Sequence("t", 1, 2) yields {"t", 1, 2, null, null, null, null}.
        /// complemento is set only by the seven-argument overload.
        /// </summary>
        void executar(string tabela, int? grupo, int? empresa, int? filial, int? unidade, int? tipoDocumento, string complemento)
        {
            nome = "fnc_sequence";
            this.parametros = new object[]{tabela, grupo, empresa, filial, unidade, tipoDocumento, complemento};
        }
    }
}
