/*
 * Plain holder of a name, an import-parameter type and a string value, with no key methods.
 */
using Model.Enums;

namespace Model
{
    public class ParametroFuncao
    {
        public string nome { get; set; }
        public TipoParametroImportacao tipoParametroImportacao { get; set; }
        public string valor { get; set; }
    }
}
