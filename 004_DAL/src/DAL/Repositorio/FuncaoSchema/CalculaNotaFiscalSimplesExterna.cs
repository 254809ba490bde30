/*
 * Stores a call of fnc_calcula_notafiscalsimplesexterna as nome plus a sixteen-value parametros
 * array, filled by execute from the constructor's arguments. The first fourteen slots follow the
 * same order as CalculaNotaFiscalSimplesInterna. Two extra ints,
 * iNFormarEquipamentoRefrigeracaoItem and marcadorRefrigeracao2, are appended at the end.
 */
using Model.FuncaoSchema.Entrada;
using System;

namespace DAL.Repositorio.FuncaoSchema
{
    public class CalculaNotaFiscalSimplesExterna : Funcao
    {
        public CalculaNotaFiscalSimplesExterna(int grupo, int emPresa, int filial, int unidade, int diferenciadorSequencia, int sequencia, decimal valorTotal, decimal valorDesconto, decimal valorApagar, int marcador, int marcadorRefrigeracao, decimal mEdiAConsumoFabrica, string veiculo, DateTime dtEmissao, int iNFormarEquipamentoRefrigeracaoItem, int marcadorRefrigeracao2)
        {
            execute(grupo, emPresa, filial, unidade, diferenciadorSequencia, sequencia, valorTotal, valorDesconto, valorApagar, marcador, marcadorRefrigeracao, mEdiAConsumoFabrica, veiculo, dtEmissao, iNFormarEquipamentoRefrigeracaoItem, marcadorRefrigeracao2);
        }

        private void execute(int grupo, int emPresa, int filial, int unidade, int diferenciadorSequencia, int sequencia, decimal valorTotal, decimal valorDesconto, decimal valorApagar, int marcador, int marcadorRefrigeracao, decimal mEdiAConsumoFabrica, string veiculo, DateTime dtEmissao, int iNFormarEquipamentoRefrigeracaoItem, int marcadorRefrigeracao2)
        {
            nome = "fnc_calcula_notafiscalsimplesexterna";
            // veiculo is the only reference-typed value, so a null entry can only come from it.
            // mEdiAConsumoFabrica is boxed as a decimal in slot twelve.
            parametros = new object[] { grupo, emPresa, filial, unidade, diferenciadorSequencia, sequencia, valorTotal, valorDesconto, valorApagar, marcador, marcadorRefrigeracao, mEdiAConsumoFabrica, veiculo, dtEmissao, iNFormarEquipamentoRefrigeracaoItem, marcadorRefrigeracao2 };
        }
    }
}
