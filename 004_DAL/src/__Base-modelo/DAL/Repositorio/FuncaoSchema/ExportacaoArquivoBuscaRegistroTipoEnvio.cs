/*
 * Describes a call of arquivo.fnc_exportacaoarquivo_buscaregistro_tipoenvio with three arguments;
 * both constructors go through execute.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class ExportacaoArquivoBuscaRegistroTipoEnvio : Funcao
    {
        public ExportacaoArquivoBuscaRegistroTipoEnvio(long apartIRdoid)
        {
            // The one-argument form sends 0 for idespeCifico and TipoEnvio.Nenhum for the type.
            execute(apartIRdoid, 0, Model.Enums.TipoEnvio.Nenhum);
        }

        public ExportacaoArquivoBuscaRegistroTipoEnvio(long apartIRdoid, long idespeCifico, Model.Enums.TipoEnvio tipoEnvio){
            execute(apartIRdoid, idespeCifico, tipoEnvio);
        }


        void execute(long apartIRdoid, long idespeCifico, Model.Enums.TipoEnvio tipoEnvio)
        {
            nome = "arquivo.fnc_exportacaoarquivo_buscaregistro_tipoenvio";
            // tipoEnvio is cast to int, so the function receives the enum's numeric value rather
            // than the enum object.
            this.parametros = new object[]
            {
                apartIRdoid, idespeCifico, (int) tipoEnvio
            };
        }
    }
}
