/*
 * Internal class that records a call of fnc_converte_data with data, mascara and tipoCampo as its
 * three parameters.
 */
using Model;

namespace DAL.Repositorio.FuncaoSchema
{
    class ConverteData : Funcao
    {
        public ConverteData(string data, string mascara, int tipoCampo)
        {
            nome = "fnc_converte_data";
            parametros = new object[] { data, mascara, tipoCampo };
        } 
    }
}
