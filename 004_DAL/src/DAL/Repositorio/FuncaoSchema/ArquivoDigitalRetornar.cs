/*
 * Describes a call to arquivo.fnc_arquivodigital_retornar: the constructor stores that
 * schema-qualified name in nome and the sequence number as the only element of parametros.
 */
using DAL.Repositorio.FuncaoSchema;

namespace DAL.Repositorio.FuncaoSchema
{
    public class ArquivoDigitalRetornar : Funcao
    {
        public ArquivoDigitalRetornar(int pSequencia)
        {
            this.execute(pSequencia);
        }

        private void execute(int pSequencia)
        {
            this.nome = "arquivo.fnc_arquivodigital_retornar";
            this.parametros = new object[] { pSequencia };
        }

    }
}
