/*
 * Describes a call of fnc_manifesto_buscaultimo_veiculo. Both constructors go through execute, so
 * parametros holds twelve entries whichever overload is used.
 */
using System;

namespace DAL.Repositorio.FuncaoSchema
{
    public class ManifestoBuscaUltimoVeiculo : Funcao
    {
        public ManifestoBuscaUltimoVeiculo(int grupo, int emPresa, int filial, int unidade, string veiculo, DateTime periodo)
        {
            // The six afretamento slots are sent as null. For example, (1, 2, 3, 4, "X", d) gives
            // {1, 2, 3, 4, "X", d, null, null, null, null, null, null}.
            execute(grupo, emPresa, filial, unidade, veiculo, periodo, null, null, null, null, null, null);
        }
        public ManifestoBuscaUltimoVeiculo(int grupo, int emPresa, int filial, int unidade, string veiculo, DateTime periodo, int grupoAfretamento, int emPresaAfretamento, int filialAfretamento, int unidadeAfretamento, int diferenciadorNumeroAfretamento, int numeroAfretamento)
        {
            execute(grupo, emPresa, filial, unidade, veiculo, periodo, grupoAfretamento, emPresaAfretamento, filialAfretamento, unidadeAfretamento, diferenciadorNumeroAfretamento, numeroAfretamento);
        }

        /// <summary>
        /// The afretamento parameters are int? so that the shorter overload can pass null, while
        /// the longer overload's plain ints convert implicitly.
        /// </summary>
        void execute(int grupo, int emPresa, int filial, int unidade, string veiculo, DateTime periodo, int? grupoAfretamento, int? emPresaAfretamento, int? filialAfretamento, int? unidadeAfretamento, int? diferenciadorNumeroAfretamento, int? numeroAfretamento)
        {
            nome = "fnc_manifesto_buscaultimo_veiculo";
            this.parametros = new object[]{grupo, emPresa, filial, unidade, veiculo, periodo, grupoAfretamento, emPresaAfretamento, filialAfretamento, unidadeAfretamento, diferenciadorNumeroAfretamento, numeroAfretamento};
        }
    }
}
