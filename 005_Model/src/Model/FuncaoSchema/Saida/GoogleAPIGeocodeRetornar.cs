/*
 * Returns erro, mensagem and exceptioncontext with a nullable id, an API key, geocode and
 * directions URLs, and a free-form camposadicionais string.
 */
namespace Model.FuncaoSchema.Saida
{
    public class GoogleAPIGeocodeRetornar
    {
        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string exceptioncontext { get; set; }

        public int? idgoogleapigeocode { get; set; }

        public string chaveapigoogle { get; set; }

        public string urlgoogleapigeocode { get; set; }

        public string urlgoogleapidirections { get; set; }

        public string camposadicionais { get; set; }

    } 
    
}
