/*
 * Stores a call of fnc_cartacorrecao_exportar_xml with six int values in parametros. The
 * constructor's emPresa argument becomes empresa in execute and takes the second slot, and no slot
 * can be null.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class CartaCorrecaoExportarXml : Funcao
    {
        public CartaCorrecaoExportarXml(int grupo, int emPresa, int filial, int unidade, int diferenciadorNumero, int numero)
        {
            execute(grupo, emPresa, filial, unidade, diferenciadorNumero, numero);
        }

        private void execute(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero)
        {
            nome = "fnc_cartacorrecao_exportar_xml";
            parametros = new object[] { grupo, empresa, filial, unidade, diferenciadorNumero, numero };
        }
    }
}
