/*
 * Declares an internal class with no members, so it holds no data.
 */
using System.Web;

namespace ObroMex.BuscarCadastro.SimConsulta
{
    class DetranRJ
    {
    }
}
