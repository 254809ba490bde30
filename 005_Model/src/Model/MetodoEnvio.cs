/*
 * HTTP method used for sending, with GET as 1 and POST as 2.
 */
namespace Model
{
    public enum MetodoEnvio
    {
        GET = 1,
        POST = 2
    }
}
