/*
 * Stores a call of fnc_contaapagar_compoe_pef as a nine-value parametros array, built by execute
 * in constructor order. serie lands in slot six, so a missing series becomes a null there, and
 * integracao is last.
 */
using Model.FuncaoSchema.Entrada;
namespace DAL.Repositorio.FuncaoSchema
{
    public class ContaaPagarCompoePEF : Funcao
    {
        public ContaaPagarCompoePEF(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int? serie, int numero, int tipoDocumento, int integracao)
        {
            execute(grupo, empresa, filial, unidade, diferenciadorNumero, serie, numero, tipoDocumento,integracao);
        }

        private void execute(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int? serie, int numero, int tipoDocumento, int integracao)
        {
            nome = "fnc_contaapagar_compoe_pef";
            parametros = new object[] { grupo, empresa, filial, unidade, diferenciadorNumero, serie, numero, tipoDocumento, integracao };
        }
    }
}
