/*
 * Describes a call of fnc_marcador_calculadiferenca with eight arguments. They run marcadorPara,
 * three nullable settings, marcador, conTagEmMarcadorAnterior, marcadorAnterior and finally
 * veiculo.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class MarcadorCalculaDiferenca : Funcao
    {
        public MarcadorCalculaDiferenca(int marcadorPara, int? tipoMarcador, int? quantidadEdigitosMarcador, int? conTagEmMarcador, int marcador, int? conTagEmMarcadorAnterior, int marcadorAnterior, string veiculo)
        {
            execute(marcadorPara, tipoMarcador, quantidadEdigitosMarcador, conTagEmMarcador, marcador, conTagEmMarcadorAnterior, marcadorAnterior,  veiculo);
        }
        /// <summary>
        /// marcadorPara is an int in the constructor but int? here. Because only the constructor
        /// calls execute, that slot is never null.
        /// </summary>
        void execute(int? marcadorPara, int? tipoMarcador, int? quantidadEdigitosMarcador, int? conTagEmMarcador, int marcador, int? conTagEmMarcadorAnterior, int marcadorAnterior, string veiculo)
        {
            nome = "fnc_marcador_calculadiferenca";
            this.parametros = new object[]{marcadorPara, tipoMarcador, quantidadEdigitosMarcador, conTagEmMarcador, marcador, conTagEmMarcadorAnterior, marcadorAnterior, veiculo};
        }
    }
}
