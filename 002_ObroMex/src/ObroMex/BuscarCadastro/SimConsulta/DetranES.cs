/*
 * Declares an empty class with no properties or methods, so it holds no data.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranES
    {


    }
}
