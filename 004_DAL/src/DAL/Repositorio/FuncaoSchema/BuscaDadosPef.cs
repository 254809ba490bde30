/*
 * Records a call of fnc_busca_Dados_Pef with eight values in parametros, built by execute from
 * either constructor. tipoDocumento always leads, and serie sits between diferenciadorNumero and
 * numero.
 */
using Model.FuncaoSchema.Entrada;

namespace DAL.Repositorio.FuncaoSchema
{
    public class BuscaDadosPef : Funcao
    {
        /// <summary>
        /// Without a serie, the seventh slot is null. For example, numero 10 still lands in the
        /// eighth slot, right after that null.
        /// </summary>
        public BuscaDadosPef(int tipoDocumento, int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero)
        {
            execute(tipoDocumento, grupo, empresa, filial, unidade, diferenciadorNumero, null, numero);
        }

        public BuscaDadosPef(int tipoDocumento, int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int? serie, int numero)
        {
            execute(tipoDocumento, grupo, empresa, filial, unidade, diferenciadorNumero, serie, numero);
        }

        private void execute(int tipoDocumento, int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int? serie, int numero)
        {
            nome = "fnc_busca_Dados_Pef";
            parametros = new object[] { tipoDocumento, grupo, empresa, filial, unidade, diferenciadorNumero, serie, numero };
        }
    }
}
