/*
 * Stores a call of fnc_calcula_notafiscalsimplesinterna as nome plus fourteen values in
 * parametros, copied by execute in constructor order. valorTotal, valorDesconto and valorApagar
 * are passed separately, and none is derived from the others here.
 */
using Model.FuncaoSchema.Entrada;
using System;

namespace DAL.Repositorio.FuncaoSchema
{
    public class CalculaNotaFiscalSimplesInterna : Funcao
    {
        public CalculaNotaFiscalSimplesInterna(int grupo, int emPresa, int filial, int unidade, int diferenciadorSequencia, int sequencia, decimal valorTotal, decimal valorDesconto, decimal valorApagar, int marcador, int marcadorRefrigeracao, decimal mEdiAConsumoFabrica, string veiculo, DateTime dtEmissao)
        {
            execute(grupo, emPresa, filial, unidade, diferenciadorSequencia, sequencia, valorTotal, valorDesconto, valorApagar, marcador, marcadorRefrigeracao, mEdiAConsumoFabrica, veiculo, dtEmissao);
        }

        private void execute(int grupo, int emPresa, int filial, int unidade, int diferenciadorSequencia, int sequencia, decimal valorTotal, decimal valorDesconto, decimal valorApagar, int marcador, int marcadorRefrigeracao, decimal mEdiAConsumoFabrica, string veiculo, DateTime dtEmissao)
        {
            nome = "fnc_calcula_notafiscalsimplesinterna";
            // veiculo is the only slot that can be null. dtEmissao is boxed as a DateTime in the
            // last slot.
            parametros = new object[] { grupo, emPresa, filial, unidade, diferenciadorSequencia, sequencia, valorTotal, valorDesconto, valorApagar, marcador, marcadorRefrigeracao, mEdiAConsumoFabrica, veiculo, dtEmissao };
        }
    }
}
