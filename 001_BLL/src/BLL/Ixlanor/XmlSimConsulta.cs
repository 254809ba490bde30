/*
 * Reads and stores XmlSimConsulta rows: by id, by an exact pair of parse and parametros values, or
 * by inserting a new row. Each method creates its own repository.
 */
using System.Linq;
using Logger;

namespace BLL.Ixlanor
{
    public class XmlSimConsulta
    {
        public Model.Ixlanor.XmlSimConsulta buscaPorId(long xmlSimConsultaId)
        {
            DAL.Repositorio.Ixlanor.XmlSimConsulta repositorio = new DAL.Repositorio.Ixlanor.XmlSimConsulta();
            return repositorio.getWhere(x => x.id == xmlSimConsultaId).FirstOrDefault();
        }

        public Model.Ixlanor.XmlSimConsulta buscarPorParametros(string parse, string parametros)
        {
            DAL.Repositorio.Ixlanor.XmlSimConsulta repositorio = new DAL.Repositorio.Ixlanor.XmlSimConsulta();
            // Both strings must match exactly. The first match is returned, or null when none
            // matches.
            return repositorio.getWhere(x => x.parse == parse && x.parametros == parametros).FirstOrDefault();
        }

        public Model.Ixlanor.XmlSimConsulta inserirRetorno(Model.Ixlanor.XmlSimConsulta xmlSimConsulta)
        {
            DAL.Repositorio.Ixlanor.XmlSimConsulta repositorio = new DAL.Repositorio.Ixlanor.XmlSimConsulta();
            // The caller receives whatever inserir returns, which is not necessarily the argument
            // instance.
            xmlSimConsulta = repositorio.inserir(xmlSimConsulta);

            return xmlSimConsulta;
        }
    }
}
