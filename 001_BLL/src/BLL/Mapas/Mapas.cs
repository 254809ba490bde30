/*
 * Uses the Google Directions API for three jobs: leg distance and time between consecutive points
 * of a trajectory, an optimized order for deliveries, and the road path through a geofence's
 * points. All three build "lat,lng" strings with coordenada and go through direcoes, which loads
 * the endpoint and key for the group and company, issues an HTTP GET, and returns the parsed
 * response, or null together with an error text. cercaEletronica also decodes the route's encoded
 * polyline through decodificaPolilinha and proximoValor. The class holds no fields, so every call
 * is independent.
 */
using Model.Mapas;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace BLL.Mapas
{
    /// <summary>Distância, roteirização e cerca eletrônica pela API Directions do Google (URL e chave de manutencao.fnc_googleapigeocode_retornar).</summary>
    public class Mapas
    {
        /// <summary>Distância (km) e tempo (minutos) de cada ponto ao ponto anterior do mesmo trajeto, na ordem da sequência.</summary>
        public List<RetornoCalculaDistanciaPontos> calculoDistanciaPontos(List<SolicitacaoCalculoDistancia> solicitacaoCalculoDistancia)
        {
            List<RetornoCalculaDistanciaPontos> retorno = new List<RetornoCalculaDistanciaPontos>();
            // Points are grouped by grupo, empresa and trajeto so each trajectory is measured on
            // its own. GroupBy keeps the groups in the order their first point appears in the
            // input.
            foreach (var trajeto in solicitacaoCalculoDistancia.GroupBy(x => new { x.grupo, x.empresa, x.trajeto }))
            {
                List<SolicitacaoCalculoDistancia> pontos = trajeto.OrderBy(x => x.sequencia).ToList();
                for (int i = 0; i < pontos.Count; i++)
                {
                    MapaDistanciaTempo distanciaTempo = new MapaDistanciaTempo();
                    // The first point of each trajectory has no predecessor, so it keeps the
                    // values of a fresh MapaDistanciaTempo and no request is made for it. A
                    // trajectory of n points therefore costs n−1 API calls.
                    if (i > 0)
                    {
                        // Each pair is a separate request from the previous point to this one,
                        // with no waypoints, and the settings are looked up with the current
                        // point's grupo and empresa. On failure rota is null and erro already
                        // holds the message that goes into the result.
                        RootObject rota = direcoes(pontos[i].grupo, pontos[i].empresa, coordenada(pontos[i - 1].latitude, pontos[i - 1].longitude),
                            coordenada(pontos[i].latitude, pontos[i].longitude), null, out distanciaTempo.erro);
                        if (rota != null)
                        {
                            // Legs report metres, so the sum over all legs divided by 1000 gives
                            // kilometres; for example, 12345 m becomes 12.345.
                            distanciaTempo.distancia = rota.routes[0].legs.Sum(x => x.distance.value) / 1000.0;
                            // Seconds are divided by 60 and rounded with Math.Round's default
                            // round-half-to-even rule. For example, 754 s gives 12.57 and so 13
                            // minutes, while 750 s gives exactly 12.5 and so 12.
                            distanciaTempo.tempo = (int)Math.Round(rota.routes[0].legs.Sum(x => x.duration.value) / 60.0);
                        }
                    }
                    // ordem restarts at 1 in every trajectory and follows the sorted sequencia,
                    // not the input order.
                    retorno.Add(new RetornoCalculaDistanciaPontos
                    {
                        ordem = i + 1,
                        grupo = pontos[i].grupo,
                        empresa = pontos[i].empresa,
                        trajeto = pontos[i].trajeto,
                        sequencia = pontos[i].sequencia,
                        distancia = distanciaTempo.distancia,
                        tempo = distanciaTempo.tempo,
                        erro = distanciaTempo.erro
                    });
                }
            }
            return retorno;
        }

        /// <summary>As entregas na ordem do percurso otimizado a partir da origem (e de volta a ela quando origem.destino).</summary>
        public List<PontoRoteirizacaoTrajeto> roteirizacaoTrajeto(List<SolicitacaoRoteirizacaoTrajeto> solicitacaoRoteirizacaoTrajeto)
        {
            List<PontoRoteirizacaoTrajeto> retorno = new List<PontoRoteirizacaoTrajeto>();
            // Requests with no deliveries are skipped entirely and add nothing to the result.
            foreach (SolicitacaoRoteirizacaoTrajeto solicitacao in solicitacaoRoteirizacaoTrajeto.Where(x => x.entregas.Count > 0))
            {
                List<PontoRoteirizacaoTrajeto> entregas = solicitacao.entregas;
                // Only the first delivery's origem is read; the origem of every other delivery is
                // ignored.
                PontoRoteirizacaoTrajeto.Origem origem = entregas[0].origem;
                // When origem.destino is true the route is a round trip, so every delivery becomes
                // an optimizable waypoint and the origin is also the destination. Otherwise the
                // last delivery is the fixed end and only the deliveries before it can be
                // reordered.
                List<PontoRoteirizacaoTrajeto> paradas = origem.destino ? entregas : entregas.Take(entregas.Count - 1).ToList();
                string destino = origem.destino ? coordenada(origem.latitude, origem.longitude) : coordenada(entregas.Last().latitude, entregas.Last().longitude);
                string erro;
                // The optimize:true prefix lets the API reorder the waypoints. A null grupo or
                // empresa is sent as 0. With no waypoints (one delivery and not a round trip) the
                // waypoints parameter is left out.
                RootObject rota = direcoes(entregas[0].grupo ?? 0, entregas[0].empresa ?? 0, coordenada(origem.latitude, origem.longitude), destino,
                    paradas.Count == 0 ? null : "optimize:true|" + string.Join("|", paradas.Select(x => coordenada(x.latitude, x.longitude))), out erro);
                // Unlike the other two methods this one throws, so one failing request aborts the
                // whole batch and the results gathered for earlier requests are lost.
                if (rota == null)
                    throw new Exception(erro);
                // waypoint_order lists indices into paradas in visiting order. For example,
                // deliveries A, B and C with destino false give paradas A and B and destination C;
                // an order of [1, 0] yields B then A, and C is appended below.
                List<PontoRoteirizacaoTrajeto> ordenadas = rota.routes[0].waypoint_order.Select(x => paradas[Convert.ToInt32(x)]).ToList();
                if (!origem.destino)
                    ordenadas.Add(entregas.Last());
                // The numbering is written onto the caller's own delivery objects, and those same
                // instances are returned. Both ordem and sequenciapercurso receive the 1-based
                // position.
                for (int i = 0; i < ordenadas.Count; i++)
                {
                    ordenadas[i].ordem = i + 1;
                    ordenadas[i].sequenciapercurso = i + 1;
                }
                retorno.AddRange(ordenadas);
            }
            return retorno;
        }

        /// <summary>A cerca eletrônica: os pontos (JSON de PontoCerca) do percurso que passa pelos pontos da cerca, na ordem da sequência.</summary>
        public List<RetornoCercaEletronica> cercaEletronica(List<SolicitacaoCercaEletronica> solicitacaoCercaEletronica)
        {
            List<RetornoCercaEletronica> retorno = new List<RetornoCercaEletronica>();
            foreach (SolicitacaoCercaEletronica solicitacao in solicitacaoCercaEletronica)
            {
                List<PontoCercaEletronica> pontos = solicitacao.pontosCerca.OrderBy(x => x.sequencia).ToList();
                // A route needs a start and an end, so zero or one point yields an error entry
                // instead of a request. Every request gets exactly one entry, in input order.
                if (pontos.Count < 2)
                {
                    retorno.Add(new RetornoCercaEletronica { erro = true, mensagemErro = "A cerca eletrônica precisa de ao menos dois pontos." });
                    continue;
                }
                string erro;
                // The first and last points are the origin and destination, and the points between
                // them are plain waypoints without optimize, so the API keeps the given sequence.
                // Settings are looked up with grupo and empresa 0.
                RootObject rota = direcoes(0, 0, coordenada(pontos.First().latitude, pontos.First().longitude), coordenada(pontos.Last().latitude, pontos.Last().longitude),
                    pontos.Count == 2 ? null : string.Join("|", pontos.Skip(1).Take(pontos.Count - 2).Select(x => coordenada(x.latitude, x.longitude))), out erro);
                // overview_polyline holds the whole route as one encoded string, and its decoded
                // points are stored as JSON array text in pontos.
                retorno.Add(rota == null
                    ? new RetornoCercaEletronica { erro = true, mensagemErro = erro }
                    : new RetornoCercaEletronica { erro = false, pontos = JsonConvert.SerializeObject(decodificaPolilinha(rota.routes[0].overview_polyline.points)) });
            }
            return retorno;
        }

        private static string coordenada(double latitude, double longitude)
        {
            // InvariantCulture forces a dot as the decimal separator. Under a comma-decimal
            // culture, -23.5 would print as -23,5 and clash with the comma between latitude and
            // longitude. For example, (-23.55, -46.63) becomes "-23.55,-46.63".
            return latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Consulta a API Directions; devolve null e a mensagem em erro quando não há rota.</summary>
        private RootObject direcoes(int grupo, int empresa, string origem, string destino, string pontosIntermediarios, out string erro)
        {
            erro = null;
            try
            {
                // The endpoint and key are read again on every request, so each API call also
                // costs one settings lookup for that grupo and empresa.
                Model.FuncaoSchema.Saida.GoogleAPIGeocodeRetornar configuracao = new BLL.AboutValsalio().GoogleAPIGeocodeRetornar(1, grupo, empresa);
                if (configuracao == null || string.IsNullOrEmpty(configuracao.urlgoogleapidirections))
                {
                    erro = "URL da API Directions do Google não informada.";
                    return null;
                }
                // Origin, destination and waypoints are escaped, so their | and , separators
                // travel as %7C and %2C. The key is appended unescaped and is omitted when empty.
                string url = configuracao.urlgoogleapidirections + "?origin=" + Uri.EscapeDataString(origem) + "&destination=" + Uri.EscapeDataString(destino)
                    + (pontosIntermediarios == null ? "" : "&waypoints=" + Uri.EscapeDataString(pontosIntermediarios))
                    + (string.IsNullOrEmpty(configuracao.chaveapigoogle) ? "" : "&key=" + configuracao.chaveapigoogle);
                HttpWebRequest requisicao = (HttpWebRequest)WebRequest.Create(url);
                // GetResponse throws on HTTP error statuses and on network failures, so those
                // cases land in the catch below rather than in the status check.
                using (WebResponse resposta = requisicao.GetResponse())
                using (StreamReader leitor = new StreamReader(resposta.GetResponseStream()))
                {
                    RootObject rota = JsonConvert.DeserializeObject<RootObject>(leitor.ReadToEnd());
                    // The API can answer with a non-OK status such as ZERO_RESULTS, so both the
                    // status and a non-empty routes list are checked before the callers use
                    // routes[0].
                    if (rota.status == "OK" && rota.routes != null && rota.routes.Count > 0)
                        return rota;
                    // The error text is the API status followed by its error_message, and the
                    // message part may be empty.
                    erro = rota.status + " " + rota.error_message;
                }
            }
            catch (Exception ex)
            {
                // The method never throws; every failure path ends with null and a message in
                // erro.
                Logger.Logger.error(this.ToString(), ex);
                erro = ex.Message;
            }
            return null;
        }

        /// <summary>Os pontos de uma polilinha codificada no formato do Google.</summary>
        private static List<PontoCerca> decodificaPolilinha(string polilinha)
        {
            List<PontoCerca> pontos = new List<PontoCerca>();
            // latitude and longitude are running totals in units of 1e-5 degrees, because each
            // encoded point is stored as the difference from the previous one. An empty string
            // yields an empty list.
            int indice = 0, latitude = 0, longitude = 0;
            while (indice < polilinha.Length)
            {
                // Values come in pairs, first the latitude delta and then the longitude delta;
                // each pair is added to the totals before the point is emitted.
                latitude += proximoValor(polilinha, ref indice);
                longitude += proximoValor(polilinha, ref indice);
                pontos.Add(new PontoCerca { latitude = latitude / 1e5, longitude = longitude / 1e5 });
            }
            return pontos;
        }

        private static int proximoValor(string polilinha, ref int indice)
        {
            int resultado = 0, deslocamento = 0, b;
            do
            {
                // Subtracting 63 turns each character back into six bits. The low five bits carry
                // data, bit 0x20 marks that another chunk follows, and chunks arrive least
                // significant first.
                b = polilinha[indice++] - 63;
                resultado |= (b & 0x1f) << deslocamento;
                deslocamento += 5;
            } while (b >= 0x20);
            // The lowest bit is the sign, so odd values are inverted after the shift. For example,
            // "A" is 65−63=2 and gives +1, and "@" is 1 and gives ~0 = −1. "_p~iF" accumulates
            // 7700000, which gives 3850000 and then 38.5 degrees after the division by 1e5.
            return (resultado & 1) != 0 ? ~(resultado >> 1) : resultado >> 1;
        }
    }
}
