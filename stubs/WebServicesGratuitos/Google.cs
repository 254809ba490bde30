// Stand-in for Google Maps Geocoding (XML) and Directions (JSON), part of the REST stand-in app (see Roteador.cs):
// the API keys and the addresses with coordinates of dados/google.json; reverse geocoding gives the nearest address,
// routes are computed from the coordinates (great-circle distances, 60 km/h, the stops' best order when asked).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace WebServicesGratuitos
{
    public static class Google
    {
        private const double RaioMaximo = 10000;

        /// <summary>GET .../geocode/xml?address=...[&amp;components=tipo:valor|...] or ?latlng=lat,lng, with key.</summary>
        public static void Geocodificar(HttpContext contexto)
        {
            var dados = Roteador.Dados("google.json");
            var enderecos = dados["enderecos"].ToList();
            string endereco = contexto.Request["address"], latlng = contexto.Request["latlng"];
            string negado = Negado(dados, contexto.Request["key"]), status = "OK";
            List<JToken> resultados = new List<JToken>();
            if (negado != null)
                status = "REQUEST_DENIED";
            else if (!string.IsNullOrEmpty(latlng))
            {
                var ponto = Coordenada(latlng);
                // Reverse geocoding answers at most one result, the nearest stored address within
                // RaioMaximo (10 km, in metres), or ZERO_RESULTS; Google returns several results
                // of different types for a point.
                var perto = ponto == null ? null : enderecos.OrderBy(e => Distancia(ponto, Ponto(e))).FirstOrDefault(e => Distancia(ponto, Ponto(e)) <= RaioMaximo);
                if (ponto == null) { status = "INVALID_REQUEST"; negado = "Invalid request. Invalid 'latlng' parameter."; }
                else if (perto != null) resultados.Add(perto);
            }
            else if (!string.IsNullOrEmpty(endereco))
                resultados = Procurar(enderecos, endereco, contexto.Request["components"]).ToList();
            else
            {
                // A request with only components is refused here, although its own error message
                // and Google's Geocoding API accept components without an address; place_id is
                // never read.
                status = "INVALID_REQUEST";
                negado = "Invalid request. Missing the 'address', 'components', 'latlng' or 'place_id' parameter.";
            }
            if (status == "OK" && resultados.Count == 0)
                status = "ZERO_RESULTS";
            // Every result is typed street_address with a ROOFTOP location, whatever the stored
            // address is, unlike Google, which sets these per result.
            var resposta = new XElement("GeocodeResponse", new XElement("status", status), negado == null ? null : new XElement("error_message", negado),
                resultados.Select(e => new XElement("result", new XElement("type", "street_address"), new XElement("formatted_address", (string)e["formatted_address"]),
                    e["componentes"].Select(c => new XElement("address_component", new XElement("long_name", (string)c[0]), new XElement("short_name", (string)c[1]),
                        c.Skip(2).Select(t => new XElement("type", (string)t)))),
                    new XElement("geometry", new XElement("location", new XElement("lat", Numero((double)e["lat"])), new XElement("lng", Numero((double)e["lng"]))),
                        new XElement("location_type", "ROOFTOP")))));
            contexto.Response.ContentType = "application/xml; charset=UTF-8";
            contexto.Response.Write(new XDeclaration("1.0", "UTF-8", null) + "\n" + resposta);
        }

        /// <summary>GET .../directions/json?origin=...&amp;destination=...[&amp;waypoints=[optimize:true|]p|p...], with key;
        /// points as "lat,lng" or addresses.</summary>
        public static void Direcoes(HttpContext contexto)
        {
            var dados = Roteador.Dados("google.json");
            var enderecos = dados["enderecos"].ToList();
            string negado = Negado(dados, contexto.Request["key"]), origem = contexto.Request["origin"], destino = contexto.Request["destination"];
            if (negado != null || string.IsNullOrEmpty(origem) || string.IsNullOrEmpty(destino))
            {
                Roteador.Json(contexto, new { status = negado != null ? "REQUEST_DENIED" : "INVALID_REQUEST", error_message = negado ?? "Invalid request. Missing the 'origin' or 'destination' parameter.", routes = new object[0] });
                return;
            }
            var paradas = (contexto.Request["waypoints"] ?? "").Split('|').Where(p => p != "").ToList();
            bool otimizar = paradas.Count > 0 && paradas[0] == "optimize:true";
            if (otimizar)
                paradas.RemoveAt(0);
            // An address takes the point of its first stored match in file order; waypoints
            // prefixed via:, which Google's API accepts, fail as coordinates and are searched as
            // plain text.
            var pontos = new[] { origem }.Concat(paradas).Concat(new[] { destino }).Select(p => Coordenada(p) ?? Procurar(enderecos, p, null).Select(Ponto).FirstOrDefault()).ToList();
            if (pontos.Any(p => p == null))
            {
                Roteador.Json(contexto, new { status = "NOT_FOUND", error_message = "At least one of the locations specified in the request's origin, destination, or waypoints could not be geocoded.", routes = new object[0] });
                return;
            }
            var ordem = Enumerable.Range(0, paradas.Count).ToList();
            if (otimizar)
                ordem = MelhorOrdem(pontos[0], pontos.GetRange(1, paradas.Count), pontos.Last());
            var percurso = new[] { pontos[0] }.Concat(ordem.Select(i => pontos[i + 1])).Concat(new[] { pontos.Last() }).ToList();
            var trechos = percurso.Skip(1).Select((fim, i) =>
            {
                var inicio = percurso[i];
                int metros = (int)Math.Round(Distancia(inicio, fim)), segundos = (int)Math.Round(metros / (60 / 3.6));
                // The duration text is whole minutes rounded up and always in mins: 61 s gives (61
                // + 59) / 60 = "2 mins" and 4000 s gives "67 mins", where Google writes "1 min" or
                // hours and minutes.
                return new
                {
                    distance = new { text = Numero(metros / 1000.0, "0.0") + " km", value = metros },
                    duration = new { text = (segundos + 59) / 60 + " mins", value = segundos },
                    start_address = Nome(enderecos, inicio), end_address = Nome(enderecos, fim),
                    start_location = new { lat = inicio[0], lng = inicio[1] }, end_location = new { lat = fim[0], lng = fim[1] },
                    steps = new object[0], via_waypoint = new object[0]
                };
            }).ToList();
            Roteador.Json(contexto, new
            {
                status = "OK",
                routes = new[] { new {
                    // Each leg has no steps, and the bounds and polyline cover only the given
                    // points joined in straight lines, whereas Google's follow the roads.
                    bounds = new { northeast = new { lat = percurso.Max(p => p[0]), lng = percurso.Max(p => p[1]) }, southwest = new { lat = percurso.Min(p => p[0]), lng = percurso.Min(p => p[1]) } },
                    copyrights = "Stand-in data", legs = trechos, overview_polyline = new { points = Polilinha(percurso) }, summary = "", warnings = new object[0], waypoint_order = ordem } }
            });
        }

        private static string Negado(JToken dados, string chave)
        {
            if (string.IsNullOrEmpty(chave))
                return "You must use an API key to authenticate each request to Google Maps Platform APIs.";
            return dados["chaves"].Any(c => (string)c == chave) ? null : "The provided API key is invalid.";
        }

        /// <summary>The addresses holding every word of the text (accents and case aside), and passing each
        /// "tipo:valor" filter of components (a component of that type named so).</summary>
        private static IEnumerable<JToken> Procurar(List<JToken> enderecos, string texto, string componentes)
        {
            var palavras = Palavras(texto);
            var filtros = (componentes ?? "").Split('|').Where(f => f.Contains(":")).Select(f => f.Split(new[] { ':' }, 2)).ToList();
            return enderecos.Where(e => palavras.Count > 0
                && palavras.IsSubsetOf(Palavras((string)e["formatted_address"] + " " + string.Join(" ", e["componentes"].SelectMany(c => c.Take(2)).Select(c => (string)c))))
                && filtros.All(f => e["componentes"].Any(c => c.Skip(2).Any(t => (string)t == f[0])
                    && (Roteador.Normalizar((string)c[0]) == Roteador.Normalizar(f[1]) || Roteador.Normalizar((string)c[1]) == Roteador.Normalizar(f[1])))));
        }

        private static HashSet<string> Palavras(string texto)
        {
            return new HashSet<string>(Regex.Split(Roteador.Normalizar(texto), "[^A-Z0-9]+").Where(p => p != ""));
        }

        private static double[] Coordenada(string texto)
        {
            var partes = (texto ?? "").Split(',');
            double latitude, longitude;
            if (partes.Length == 2 && double.TryParse(partes[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
                && double.TryParse(partes[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out longitude)
                && Math.Abs(latitude) <= 90 && Math.Abs(longitude) <= 180)
                return new[] { latitude, longitude };
            return null;
        }

        private static double[] Ponto(JToken endereco)
        {
            return new[] { (double)endereco["lat"], (double)endereco["lng"] };
        }

        private static string Nome(List<JToken> enderecos, double[] ponto)
        {
            var perto = enderecos.OrderBy(e => Distancia(ponto, Ponto(e))).FirstOrDefault(e => Distancia(ponto, Ponto(e)) <= RaioMaximo);
            return perto != null ? (string)perto["formatted_address"] : Numero(ponto[0]) + "," + Numero(ponto[1]);
        }

        private static string Numero(double valor, string formato = "0.0######")
        {
            return valor.ToString(formato, CultureInfo.InvariantCulture);
        }

        /// <summary>Great-circle distance in metres.</summary>
        private static double Distancia(double[] a, double[] b)
        {
            double radianos = Math.PI / 180, dLat = (b[0] - a[0]) * radianos, dLng = (b[1] - a[1]) * radianos;
            double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(a[0] * radianos) * Math.Cos(b[0] * radianos) * Math.Pow(Math.Sin(dLng / 2), 2);
            return 2 * 6371000 * Math.Asin(Math.Min(1, Math.Sqrt(h)));
        }

        /// <summary>The order of the stops that makes the shortest path from origin to destination: every order up to
        /// eight stops, the nearest next stop beyond.</summary>
        private static List<int> MelhorOrdem(double[] origem, List<double[]> paradas, double[] destino)
        {
            Func<List<int>, double> comprimento = ordem =>
            {
                var caminho = new[] { origem }.Concat(ordem.Select(i => paradas[i])).Concat(new[] { destino }).ToList();
                return caminho.Skip(1).Select((p, i) => Distancia(caminho[i], p)).Sum();
            };
            if (paradas.Count <= 8)
                return Permutacoes(Enumerable.Range(0, paradas.Count).ToList()).OrderBy(comprimento).First();
            var restantes = Enumerable.Range(0, paradas.Count).ToList();
            var escolhidas = new List<int>();
            var atual = origem;
            while (restantes.Count > 0)
            {
                var proxima = restantes.OrderBy(i => Distancia(atual, paradas[i])).First();
                escolhidas.Add(proxima);
                restantes.Remove(proxima);
                atual = paradas[proxima];
            }
            return escolhidas;
        }

        private static IEnumerable<List<int>> Permutacoes(List<int> itens)
        {
            if (itens.Count == 0)
                yield return new List<int>();
            foreach (var item in itens)
                foreach (var resto in Permutacoes(itens.Where(i => i != item).ToList()))
                {
                    resto.Insert(0, item);
                    yield return resto;
                }
        }

        /// <summary>Google's encoded polyline of the points (1e-5 degrees, zig-zag deltas in 5-bit groups).</summary>
        private static string Polilinha(List<double[]> pontos)
        {
            var texto = new StringBuilder();
            long latitudeAnterior = 0, longitudeAnterior = 0;
            foreach (var ponto in pontos)
            {
                long latitude = (long)Math.Round(ponto[0] * 1e5), longitude = (long)Math.Round(ponto[1] * 1e5);
                foreach (var delta in new[] { latitude - latitudeAnterior, longitude - longitudeAnterior })
                {
                    long valor = delta < 0 ? ~(delta << 1) : delta << 1;
                    for (; valor >= 0x20; valor >>= 5)
                        texto.Append((char)((0x20 | (valor & 0x1f)) + 63));
                    texto.Append((char)(valor + 63));
                }
                latitudeAnterior = latitude;
                longitudeAnterior = longitude;
            }
            return texto.ToString();
        }
    }
}
