// Stand-in for AutoTrac's ATIC API (REST, behind API Management; not to be had here), with only the calls
// BLL.Rastreadoras.AutoTracWS makes for Rastreadora.svc: GET v1/accounts (the accounts of App_Data/AutoTrac/contas.txt),
// GET v1/accounts/{account}/vehicles (the vehicles authorised in the account), POST and DELETE
// v1/accounts/{account}/authorizedvehicle/{vehicle} (authorise, remove); and for the rastreadora process
// GET v1/accounts/{account}/vehicles/{vehicle}/positions (_last=TRUE: the latest) and .../returnmessages (the macros
// between _dateTimeFrom and _dateTimeTo), from App_Data/AutoTrac/posicoes.txt and mensagens.txt, whose lines say how
// many minutes before the request each was sent (a vehicle reporting as it goes). The authorisations are kept per
// account while the app runs. A call without the subscription key or the Basic authorisation is refused (401), an unknown account or
// resource is 404, an authorisation that exists already 409, a removal of one that does not 404.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;

namespace ServicosRest
{
    public class AutoTrac : Servico
    {
        private static readonly Dictionary<string, SortedSet<string>> autorizados = new Dictionary<string, SortedSet<string>>();

        protected override void Atender(HttpContext contexto, string[] partes)
        {
            var metodo = contexto.Request.HttpMethod;
            if (string.IsNullOrEmpty(contexto.Request.Headers["Ocp-Apim-Subscription-Key"]))
            {
                Responder(contexto, 401, new { statusCode = 401, message = "Access denied due to missing subscription key." });
                return;
            }
            if (!(contexto.Request.Headers["Authorization"] ?? "").StartsWith("Basic "))
            {
                Responder(contexto, 401, new { statusCode = 401, message = "Authorization has been denied for this request." });
                return;
            }
            if (partes.Length < 2 || partes[0] != "v1" || partes[1] != "accounts")
            {
                Responder(contexto, 404, new { statusCode = 404, message = "Resource not found." });
                return;
            }
            var contas = Linhas("AutoTrac/contas.txt").Select(l => new
            {
                Code = int.Parse(l[0]), Name = l[1], FamilyNumber = int.Parse(l[2]), FamilyDescription = l[3], Number = int.Parse(l[4])
            }).ToList();
            if (partes.Length == 2 && metodo == "GET")
            {
                Responder(contexto, 200, contas);
                return;
            }
            var conta = contas.FirstOrDefault(c => c.Code.ToString() == partes[2]);
            if (conta == null)
            {
                Responder(contexto, 404, new { statusCode = 404, message = "Account " + partes[2] + " not found." });
                return;
            }
            lock (autorizados)
            {
                SortedSet<string> veiculos;
                if (!autorizados.TryGetValue(partes[2], out veiculos))
                    autorizados[partes[2]] = veiculos = new SortedSet<string>();
                if (partes.Length == 4 && partes[3] == "vehicles" && metodo == "GET")
                    Responder(contexto, 200, veiculos.Select(v => new { Code = v, AccountCode = conta.Code, AccountNumber = conta.Number }));
                else if (partes.Length == 5 && partes[3] == "authorizedvehicle" && metodo == "POST")
                {
                    if (veiculos.Add(partes[4]))
                        Responder(contexto, 200, new { Code = partes[4], AccountCode = conta.Code, AccountNumber = conta.Number });
                    else
                        Responder(contexto, 409, new { statusCode = 409, message = "Vehicle " + partes[4] + " already authorized in account " + conta.Code + "." });
                }
                else if (partes.Length == 5 && partes[3] == "authorizedvehicle" && metodo == "DELETE")
                {
                    if (veiculos.Remove(partes[4]))
                        Responder(contexto, 200, new { Code = partes[4], AccountCode = conta.Code, AccountNumber = conta.Number });
                    else
                        Responder(contexto, 404, new { statusCode = 404, message = "Vehicle " + partes[4] + " not authorized in account " + conta.Code + "." });
                }
                else if (partes.Length == 6 && partes[3] == "vehicles" && metodo == "GET" && (partes[5] == "positions" || partes[5] == "returnmessages"))
                    Responder(contexto, 200, Historico(contexto, conta.Code.ToString(), partes[4], partes[5]));
                else
                    Responder(contexto, 404, new { statusCode = 404, message = "Resource not found." });
            }
        }

        /// <summary>The vehicle's positions or macros, each dated its minutes before now, in the period asked.</summary>
        private static IEnumerable<object> Historico(HttpContext contexto, string conta, string veiculo, string tipo)
        {
            var agora = DateTime.Now;
            var de = Data(contexto.Request.QueryString["_dateTimeFrom"]) ?? DateTime.MinValue;
            var ate = Data(contexto.Request.QueryString["_dateTimeTo"]) ?? agora;
            var linhas = Linhas(tipo == "positions" ? "AutoTrac/posicoes.txt" : "AutoTrac/mensagens.txt")
                .Where(l => l[0] == conta && l[1] == veiculo)
                .Select(l => new { Quando = agora.AddMinutes(-int.Parse(l[2])), Campos = l })
                .Where(l => l.Quando >= de && l.Quando <= ate).OrderByDescending(l => l.Quando).ToList();
            if (tipo == "positions")
                return linhas.Take(contexto.Request.QueryString["_last"] == "TRUE" ? 1 : linhas.Count)
                    .Select(l => (object)new { VehicleCode = veiculo, PositionTime = l.Quando.ToString("s"), Latitude = l.Campos[3], Longitude = l.Campos[4], Landmark = l.Campos[5] });
            return linhas.Select(l => (object)new { VehicleCode = veiculo, MessageTime = l.Quando.ToString("s"), MacroNumber = int.Parse(l.Campos[3]), MessageText = l.Campos[4] });
        }

        private static DateTime? Data(string texto)
        {
            DateTime data;
            return DateTime.TryParse(texto, CultureInfo.InvariantCulture, DateTimeStyles.None, out data) ? data : (DateTime?)null;
        }
    }
}
