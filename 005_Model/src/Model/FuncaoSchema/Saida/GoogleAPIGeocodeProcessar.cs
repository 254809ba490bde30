/*
 * Geocode processing result: outcome flag, message, exception context, a nullable log id and a
 * free-text camposadicionais field.
 */
using System;

namespace Model.FuncaoSchema.Saida
{
    public class GoogleAPIGeocodeProcessar
    {
        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string exceptioncontext { get; set; }

        public Nullable<int> idgoogleapigeocodelog { get; set; }

        public string camposadicionais { get; set; }
    }
}
