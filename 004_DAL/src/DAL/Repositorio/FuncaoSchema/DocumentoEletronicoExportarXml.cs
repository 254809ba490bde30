/*
 * Records a call of fnc_documentoeletronico_exportarxml in one of two shapes: three values, or the
 * same three followed by sequenciaCorrecao and flags. Overload resolution on the constructor
 * decides which execute runs, so parametros has a length of three or five.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class DocumentoEletronicoExportarXml : Funcao
    {
        public DocumentoEletronicoExportarXml(int tipoDocumento, string chaveAcesso, int finalidade, short sequenciaCorrecao, string flags)
        {
            execute(tipoDocumento, chaveAcesso, finalidade, sequenciaCorrecao, flags);
        }

        public DocumentoEletronicoExportarXml(int tipoDocumento, string chaveAcesso, int finalidade)
        {
            execute(tipoDocumento, chaveAcesso, finalidade);
        }

        private void execute(int tipoDocumento, string chaveAcesso, int finalidade)
        {
            nome = "fnc_documentoeletronico_exportarxml";
            parametros = new object[] { tipoDocumento, chaveAcesso, finalidade};
        }

        /// <summary>
        /// sequenciaCorrecao is boxed as a short, not an int, in slot four; flags is stored as
        /// given, null included.
        /// </summary>
        private void execute(int tipoDocumento, string chaveAcesso, int finalidade, short sequenciaCorrecao, string flags)
        {
            nome = "fnc_documentoeletronico_exportarxml";
            parametros = new object[] { tipoDocumento, chaveAcesso, finalidade, sequenciaCorrecao, flags };
        }
    }
}
