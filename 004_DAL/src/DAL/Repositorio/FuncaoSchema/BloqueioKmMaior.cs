/*
 * Sets nome to fnc_bloqueiokm_maior and parametros to the eleven constructor arguments, in the
 * same order, directly in the constructor. The class is internal. contagemMarcador is the only
 * value that can become a null entry.
 */
using Model.FuncaoSchema.Entrada;
using System;

namespace DAL.Repositorio.FuncaoSchema
{
    class BloqueioKmMaior : Funcao
    {
        public BloqueioKmMaior(int grupo, int empresa, int filial, int unidade, string veiculo, DateTime dtLancamento, int marcador, int buscarMarcador, int? contagemMarcador, int diferenciadorSequenciaNotaFiscalSimples, int sequenciaNotaFiscalSimples)
        {
            nome = "fnc_bloqueiokm_maior";
            parametros = new object[] { grupo, empresa, filial, unidade, veiculo, dtLancamento, marcador, buscarMarcador, contagemMarcador, diferenciadorSequenciaNotaFiscalSimples, sequenciaNotaFiscalSimples };
        }
    }
}
