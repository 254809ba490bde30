/*
 * Implements IBuscarCadastro on top of free public web services. It geocodes addresses or
 * coordinates through the Google Geocoding XML API, looks up company data by CNPJ through the
 * ReceitaWS REST endpoint, and resolves postal codes through ViaCEP. The constructor fills the
 * base URLs from app settings and keeps hard-coded defaults otherwise. APIGeoCode first loads the
 * geocode configuration and records a consumption through BLL.AboutValsalio, then builds the
 * request URL and maps the XML reply into a Localizacao. It reports failures through erro and
 * mensagem rather than by throwing, and BuscaLatLong reuses it for each list item. The remaining
 * operations throw NotSupportedException, except BuscaXml, which returns a fixed error.
 */
using System;
using Model;
using BLL;
using Logger;
using System.Configuration;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using Newtonsoft.Json;
using Util;
using System.Xml.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Script.Serialization;
using System.Xml.XPath;

namespace ObroMex.BuscarCadastro.Gratuitas
{
    public class WebServicesGratuitos : IBuscarCadastro
    {
        /// <summary>
        /// Default base URLs, used whenever the constructor finds no matching app setting.
        /// </summary>
        string cUrlViaCEP = "https://viacep.com.br/";
        string cUrlReceitaWS = "https://www.receitaws.com.br";

        public WebServicesGratuitos(Model.EmpresaConfiguracao empresaConfiguracao)
        {
            // A missing key makes the indexer return null, so ToString throws; the empty catch
            // swallows that and the default URL stays.
            try
            {
                cUrlViaCEP = ConfigurationManager.AppSettings["URLVIACEP"].ToString();
            }
            catch { }
            try
            {
                cUrlReceitaWS = ConfigurationManager.AppSettings["URLRECEITAWS"].ToString();
            }
            catch { }
        }

        /// <summary>
        /// Reverse-geocodes pLatitude/pLongitude when no address is left after preprocessing,
        /// otherwise forward-geocodes pAdressConsulta. pComponentsConsulta is passed to the service
        /// as its components filter.
        /// </summary>
        public Localizacao APIGeoCode(int pGrupo, int pEmpresa, decimal pLatitude, decimal pLongitude, string pAdressConsulta = "", string pComponentsConsulta = "")
        {

            Localizacao retornoApi = new Localizacao();
            XDocument xml = null;
            string urlGoogle = "";
            XElement xElementAux = null;

            retornoApi.erro = false;
            // The null-safe split always yields at least one element, so the last-element check
            // below cannot index out of range. The original pieces are kept here for the city
            // matching further down, even after pAdressConsulta is rebuilt.
            string[] addressArray = (pAdressConsulta ?? "").Split(',');

            try
            {
                BLL.AboutValsalio bllAboutValsalio = new BLL.AboutValsalio();
                // Loads the geocode configuration (URL and key) for the group and company. A null
                // result and a result with erro set both abort before any HTTP call is made.
                var retorno = bllAboutValsalio.GoogleAPIGeocodeRetornar(1, pGrupo, pEmpresa);

                if (retorno == null)
                {
                    retornoApi.erro = true;
                    retornoApi.mensagem = string.Format("Processo Abortado! Ocorreu um erro ao carregar as configurações do Google APIGeocode.");
                    return retornoApi;
                }
                else if (retorno.erro)
                {
                    retornoApi.erro = true;
                    retornoApi.mensagem = retorno.mensagem;
                    return retornoApi;
                }

                string nomeMaquina = null;

                try
                {
                    // Host name lookup failures are ignored, and null is then passed as the
                    // machine name.
                    nomeMaquina = System.Net.Dns.GetHostName()?.ToString();
                }
                catch
                { }

                // The consumption is registered before the request is sent, so it is counted even
                // if the HTTP call or parsing fails later.
                var retorno2 = bllAboutValsalio.GoogleAPIGeocodeProcessar(1, 0, 0, (int)retorno.idgoogleapigeocode, "SolreZo", "APIGeocode", null, nomeMaquina);

                if (retorno2 == null)
                {
                    retornoApi.erro = true;
                    retornoApi.mensagem = string.Format("Processo Abortado! Ocorreu um erro ao atualizar o consumo do Google APIGeocode.");
                    return retornoApi;
                }
                else if (retorno2.erro)
                {
                    retornoApi.erro = true;
                    retornoApi.mensagem = retorno2.mensagem;
                    return retornoApi;
                }

                string urlGeoCode = "";
                string adressConsulta = "";
                string components = "";
                string key = "";

                if (string.IsNullOrEmpty(retorno.urlgoogleapigeocode))
                {
                    retornoApi.erro = true;
                    retornoApi.mensagem = "URL do API Google não informada.";
                    return retornoApi;
                }

                urlGeoCode = retorno.urlgoogleapigeocode;

                if (!string.IsNullOrEmpty(retorno.chaveapigoogle))
                {
                    key = "&key=" + retorno.chaveapigoogle;
                }

                // Example: "RUA A,100,SAO PAULO,BR" becomes address "RUA A,100,SAO PAULO" with
                // components=country:BR. The trailing country token is dropped and the remaining
                // pieces are rejoined with commas.
                if (string.IsNullOrEmpty(pComponentsConsulta))
                {
                    if (addressArray[addressArray.Count() - 1] == "BRA" ||
                        addressArray[addressArray.Count() - 1] == "BR")
                    {
                        components = "&components=country:BR";
                        pAdressConsulta = string.Empty;

                        for (int lAddres = 0; lAddres < addressArray.Count() - 1; lAddres++)
                        {
                            if (string.IsNullOrEmpty(pAdressConsulta))
                            {
                                pAdressConsulta = addressArray[lAddres];
                            }
                            else
                            {
                                pAdressConsulta = string.Format("{0},{1}", pAdressConsulta, addressArray[lAddres]);
                            }
                        }
                    }
                }

                // An explicit components value replaces the country:BR default; in that case the
                // address is sent unchanged.
                if (!string.IsNullOrEmpty(pComponentsConsulta))
                {
                    components = "&components=" + pComponentsConsulta;
                }

                // UM CASO ESPECIFICO DE ENDEREÇO SEM RUA COM UM ELEMENTO VAZIO
                if (addressArray.Count() == 4 && string.IsNullOrEmpty(addressArray[0]))
                {
                    pAdressConsulta = "CENTRO" + pAdressConsulta;
                }

                if (string.IsNullOrEmpty(pAdressConsulta))
                {
                    // The decimals are rendered with the current culture, so a comma separator is
                    // swapped for a dot. For example, "-23,5" becomes "-23.5", which is the form
                    // the latlng parameter expects.
                    urlGoogle = string.Format("{0}/xml?latlng={1},{2}{3}", urlGeoCode, pLatitude.ToString().Replace(",", "."),
                                                                                         pLongitude.ToString().Replace(",", "."), key);
                }
                else
                {
                    // Spaces become '+' so the address fits in the query string; other characters
                    // are not encoded.
                    urlGoogle = string.Format("{0}/xml?address={1}{2}{3}", urlGeoCode, pAdressConsulta.Replace(" ", "+"), components, key);
                }

                retornoApi.xmlEnvio = urlGoogle;

                // Plain GET request. The response is disposed after its stream has been loaded
                // fully into the XDocument.
                using (WebResponse wr = WebRequest.Create(urlGoogle).GetResponse())
                {
                    xml = XDocument.Load(wr.GetResponseStream());
                }

                retornoApi.xmlRetorno = xml.Root.ToString();

                string status = xml.Element("GeocodeResponse").Element("status").Value;

                // Any status other than OK (compared case-insensitively) ends the call with erro
                // set. error_message is optional, so a missing element throws inside the try and
                // the message stays empty.
                if (status.ToUpper() != "OK")
                {
                    string errorMessage = "";
                    try
                    {
                        errorMessage = xml.Element("GeocodeResponse").Element("error_message").Value;
                    }
                    catch { }

                    retornoApi.erro = true;
                    retornoApi.mensagem = string.Format("Status: {0}," + Environment.NewLine + " Error Message: {1}", status, errorMessage);
                    return retornoApi;
                }

                XElement address = xml.Element("GeocodeResponse");

                var conteudoElement = address.Elements();

                //Verificando existencia de outro conteudo XML no endereco consultado
                if (conteudoElement.Count() > 2)
                {
                    foreach (XElement el in conteudoElement)
                    {
                        foreach(XElement el2 in el.Elements("address_component").Select(component => component))
                        {
                            // Only the first type element of each component is tested.
                            if (el2.Element("type").Value.ToUpper() == "ADMINISTRATIVE_AREA_LEVEL_2")
                            {
                                // Strips accents by decomposing to FormD and dropping non-spacing
                                // marks, so "São Paulo" becomes "Sao Paulo". Both sides are
                                // upper-cased before comparing.
                                string descricaoCidadeSemAcento = new string((el2.Element("long_name").Value).Normalize(NormalizationForm.FormD).Where(ch => char.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark).ToArray());
                                if (addressArray.Length > 3 && descricaoCidadeSemAcento.ToUpper() == addressArray[3].ToString().ToUpper())
                                {
                                    xElementAux = el;
                                    // The break leaves only the inner loop. If several results
                                    // match, the last matching one is kept.
                                    break;
                                }
                            }
                        }
                    }
                }

                // With no match, or with a single result, the first result element is used.
                if (xElementAux == null)
                {
                    address = address.Element("result");
                }
                else
                {
                    address = xElementAux;
                }

                retornoApi.descricaoposicao = address.Element("formatted_address").Value;

                var adress_details = address.Descendants("address_component");

                if (adress_details != null)
                {
                    foreach (var adress_detail in adress_details)
                    {
                        // Each component is parsed on its own. A component missing an expected
                        // child is logged and skipped without losing the fields already filled.
                        try
                        {
                            string type = adress_detail.Element("type").Value;

                            if (type == "country")
                            {
                                retornoApi.pais = adress_detail.Element("short_name").Value;
                            }

                            if (type == "administrative_area_level_1")
                            {
                                retornoApi.uf = adress_detail.Element("short_name").Value;
                            }

                            if (type == "administrative_area_level_2")
                            {
                                retornoApi.cidade = adress_detail.Element("short_name").Value;
                            }

                            // A neighbourhood is recognised only when the component's type
                            // elements are, in order, political, sublocality and
                            // sublocality_level_1. Each following sibling is re-parsed to read its
                            // value.
                            if (type == "political" && adress_detail.Element("type").NextNode != null && XElement.Parse(adress_detail.Element("type").NextNode.ToString()).Value == "sublocality" &&
                               adress_detail.Element("type").NextNode.NextNode != null && XElement.Parse(adress_detail.Element("type").NextNode.NextNode.ToString()).Value == "sublocality_level_1")
                            {
                                retornoApi.bairro = adress_detail.Element("short_name").Value;
                            }

                            if (type == "route")
                            {
                                retornoApi.endereco = adress_detail.Element("long_name").Value;
                            }

                            if (type == "street_number")
                            {
                                retornoApi.numero = adress_detail.Element("short_name").Value;
                            }

                            if (type == "postal_code")
                            {
                                // Keeps digits only, so "01310-100" becomes "01310100".
                                Regex rgx = new Regex("[^0-9]+");
                                retornoApi.cep = rgx.Replace(adress_detail.Element("short_name").Value, "");
                            }
                        }
                        catch (Exception errorSanitarizacao)
                        {
                            Logger.Logger.error(this.ToString(), errorSanitarizacao);
                        }
                    }

                    // Only the first geometry and location are read. Latitude and longitude stay
                    // as the service's text values.
                    var geometry = address.Descendants("geometry").FirstOrDefault();

                    if (geometry != null)
                    {
                        var location = geometry.Descendants("location").FirstOrDefault();
                        if (location != null)
                        {
                            retornoApi.latitude = location.Element("lat").Value;
                            retornoApi.longitude = location.Element("lng").Value;
                        }
                    }


                }

            }
            catch (Exception erroGeral)
            {
                Logger.Logger.error(this.ToString(), erroGeral);
                retornoApi.erro = true;
                retornoApi.mensagem = erroGeral.Message;
            }

            return retornoApi;
        }

        /// <summary>
        /// Geocodes each item's endereco with group, company and coordinates set to zero. The items
        /// are updated in place, and the same list instance is returned.
        /// </summary>
        public List<BuscaLatLong> BuscaLatLong(List<BuscaLatLong> buscaLatLongList)
        {
            foreach (BuscaLatLong buscaLatLong in buscaLatLongList)
            {
                Localizacao retornoApi = APIGeoCode(0, 0, 0, 0, buscaLatLong.endereco, "");

                buscaLatLong.erro = retornoApi.erro;
                buscaLatLong.latitude = retornoApi.latitude;
                buscaLatLong.longitude = retornoApi.longitude;
            }

            return buscaLatLongList;
        }

        /// <summary>
        /// Fills the {CNPJCPFCODIGO} URL segment of the ReceitaWS path, issues a GET and
        /// deserializes the JSON body into CadastroReceita. toCadastro then maps it to a Cadastro.
        /// </summary>
        public Cadastro Cadastros(string cnpjCpfCodigo, string dataNascimento)
        {

            // Criar estancia do API Rest
            var restClient = new BLL.Service.ElleRex.RestCliente(cUrlReceitaWS, BLL.Service.ElleRex.HttpVerb.GET, "application/json", "/v1/cnpj/{CNPJCPFCODIGO}/");

            // Parametros da API
            restClient.parametros.Add(new BLL.Service.ElleRex.RestParametro("CNPJCPFCODIGO", cnpjCpfCodigo, BLL.Service.ElleRex.TipoParametro.UrlSegment));

            var result = restClient.MakeRequest(false);

            var jsonRetornoGratuito = result.descricaoRetorno;

            // TypeNameHandling.None stops type metadata in the response from choosing which .NET
            // types get created.
            var cadastro = JsonConvert.DeserializeObject<CadastroReceita>(jsonRetornoGratuito,
                                                          new JsonSerializerSettings
                                                          {
                                                              TypeNameHandling = TypeNameHandling.None
                                                          }).toCadastro();

            return cadastro;
        }

        public ANTT ConsultaANTT(string cnpjCpfCodigo, string RNTRC)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// On a service error, the returned CEP carries only erro and the message. On success, the
        /// deserialized object replaces the empty instance.
        /// </summary>
        public CEP ConsultaCEP(string CEP)
        {
            CEP cEP = new CEP();
            ViaCEPWS viaCEPWS = new ViaCEPWS();

            ViaCEPWS.retornoWSViaCEP retornoViaCEP = viaCEPWS.TransmitirViaCEP(cUrlViaCEP, CEP);

            if (retornoViaCEP.erro)
            {
                cEP.erro = true;
                cEP.mensagem = retornoViaCEP.mensagem;
            }
            else
            {
                // Despite its name, xmlRetorno holds the ViaCEP JSON body here.
                cEP = JsonConvert.DeserializeObject<CEP>(retornoViaCEP.xmlRetorno,
                                                            new JsonSerializerSettings
                                                            {
                                                                TypeNameHandling = TypeNameHandling.None
                                                            });
                cEP.mensagem = "Sucesso!";
            }

            return cEP;
        }

        public INSSDATAPREV ConsultaINSSDATAPREV(string CNPJ)
        {
            throw new NotSupportedException();
        }

        public void gravaXML(string json)
        {
            throw new NotSupportedException();
        }

        public ObrigatoriedadeNfe ObrigatoriedadeNfeFull(string CNPJ, string IE, string UF)
        {
            throw new NotSupportedException();
        }

        public Veiculo Veiculo(string UF, string placa, string renavam, string chassi)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always returns contemErro set to true with an empty xml, because this provider has no
        /// NF-e XML lookup.
        /// </summary>
        public BuscaXmlRetorno BuscaXml(string chaveAcesso)
        {
            BuscaXmlRetorno buscaXmlRetorno = new BuscaXmlRetorno();
            buscaXmlRetorno.contemErro = true;
            buscaXmlRetorno.descricaoErro = "Sim consulta deve ser habilitado para buscar o xml da NF-e";
            buscaXmlRetorno.xml = "";

            return buscaXmlRetorno;
        }
    }
}
