/*
 * Records a call of fnc_busca_marcador_veiculo. The constructor forwards its twelve arguments to
 * execute, which stores them as nome and a twelve-slot parametros array in the same order.
 */
using Model.FuncaoSchema.Entrada;
using System;

namespace DAL.Repositorio.FuncaoSchema
{
    public class BuscaMarcadorVeiculo : Funcao
    {
        public BuscaMarcadorVeiculo( int grupo,   int emPresa,  int filial,  int unidade,  int diferenciadorNumeroSequencia,  int numeroSequencia, string veiculo, decimal marcador,  int tipoDocumento,  DateTime data, int? serie, string cnpjCpfCodigo)
        {
            execute( grupo, emPresa, filial, unidade, diferenciadorNumeroSequencia, numeroSequencia, veiculo, marcador, tipoDocumento, data, serie, cnpjCpfCodigo);
        }

        private void execute(int grupo, int emPresa, int filial, int unidade, int diferenciadorNumeroSequencia, int numeroSequencia, string veiculo, decimal marcador, int tipoDocumento, DateTime data, int? serie, string cnpjCpfCodigo)
        {
            nome = "fnc_busca_marcador_veiculo";
            // marcador is boxed as a decimal, not an int. serie is the only nullable value type.
            // veiculo and cnpjCpfCodigo are stored as given, null included.
            parametros = new object[] { grupo, emPresa, filial, unidade, diferenciadorNumeroSequencia, numeroSequencia, veiculo, marcador, tipoDocumento, data, serie, cnpjCpfCodigo };
        }

    }
}
