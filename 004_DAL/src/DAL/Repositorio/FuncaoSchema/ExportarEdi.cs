/*
 * Describes one call of the database function fnc_exportaredi by storing its name in the inherited
 * nome and its twelve arguments, in call order, in parametros. Both constructors go through
 * execute, so the array shape is the same whichever one is used.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class ExportarEdi : Funcao
    {
        public ExportarEdi(int grupo, int empresa, int filial, int unidade, int codigoUsuario, long sequenciaEdi, long? sequenciaLote, int? sequenciaEdiauto, int? sequenciaEdiautoLog, string nomeArquivo, string parametro, int acao)
        {
            execute(grupo, empresa, filial, unidade, codigoUsuario, sequenciaEdi, sequenciaLote, sequenciaEdiauto, sequenciaEdiautoLog, nomeArquivo, parametro, acao);
        
        }
        public ExportarEdi(int grupo, int empresa, int filial, int unidade, int codigoUsuario, long sequenciaEdi, string parametro)
        {
            // Passes null for sequenciaLote, sequenciaEdiauto, sequenciaEdiautoLog and nomeArquivo
            // and fixes acao at 1. The array still has twelve slots, so parametro and acao keep
            // their positions.
            execute(grupo, empresa, filial, unidade, codigoUsuario, sequenciaEdi, null, null, null, null, parametro, 1);
        }
        void execute(int grupo, int empresa, int filial, int unidade, int codigoUsuario, long sequenciaEdi, long? sequenciaLote, int? sequenciaEdiauto, int? sequenciaEdiautoLog, string nomeArquivo, string parametro, int acao)
        {
            nome = "fnc_exportaredi";
            // Array position is argument position, so reordering entries changes which value the
            // function receives. Null entries stay as null slots rather than being dropped.
            this.parametros = new object[]
            {
                    grupo,
                    empresa,
                    filial,
                    unidade,
                    codigoUsuario,
                    sequenciaEdi,
                    sequenciaLote,
                    sequenciaEdiauto,
                    sequenciaEdiautoLog,
                    nomeArquivo,
                    parametro,
                    acao
            }
            ;
        }
        
    }

}
