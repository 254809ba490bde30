/*
 * Records a call of fnc_ixlanor_processa_notafiscalsimples_ctf with two values, id and
 * sequenciaProgramacao. The one-argument constructor sends null as the second value. The
 * two-argument form converts its int to int?, so that slot always has a value.
 */
using Model.FuncaoSchema.Entrada;

namespace DAL.Repositorio.FuncaoSchema
{
    public class IxlaNorprocessaNotaFiscalSimplesCTF : Funcao
    {
        public IxlaNorprocessaNotaFiscalSimplesCTF(int id)
        {
            execute(id, null);
        }

        public IxlaNorprocessaNotaFiscalSimplesCTF(int id, int sequenciaProgramacao)
        {
            execute(id, sequenciaProgramacao);
        }

        private void execute(int id, int? sequenciaProgramacao)
        {
            nome = "fnc_ixlanor_processa_notafiscalsimples_ctf";
            parametros = new object[] { id, sequenciaProgramacao };
        }
    }
}
