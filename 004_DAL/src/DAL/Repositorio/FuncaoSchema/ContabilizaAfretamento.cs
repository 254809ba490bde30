/*
 * Records a call of fnc_contabiliza_afretamento with eleven values in parametros, copied by
 * execute in constructor order, with veiculo and motorista closing the array as strings.
 */
using Model.FuncaoSchema.Entrada;

namespace DAL.Repositorio.FuncaoSchema
{
    public class ContabilizaAfretamento : Funcao
    {
        public ContabilizaAfretamento(int grupo, int empresa, int filial, int unidade,int? diferenciadornumeromanifesto, int? serieManifesto, int? numeromanifesto,int diferenciadornumeroafretamento, int numeroafretamento, string veiculo, string motorista)
        {
            execute(grupo, empresa, filial, unidade, diferenciadornumeromanifesto, serieManifesto, numeromanifesto, diferenciadornumeroafretamento, numeroafretamento, veiculo, motorista );
        }

        private void execute(int grupo, int empresa, int filial, int unidade, int? diferenciadornumeromanifesto, int? serieManifesto, int? numeromanifesto, int diferenciadornumeroafretamento, int numeroafretamento, string veiculo, string motorista)
        {
            nome = "fnc_contabiliza_afretamento";
            // The manifest values in slots five to seven are nullable, so a caller without them
            // can pass three nulls. diferenciadornumeroafretamento and numeroafretamento are plain
            // ints and always carry a value.
            parametros = new object[] { grupo, empresa, filial, unidade, diferenciadornumeromanifesto, serieManifesto, numeromanifesto, diferenciadornumeroafretamento, numeroafretamento, veiculo, motorista };
        }
    }
}
