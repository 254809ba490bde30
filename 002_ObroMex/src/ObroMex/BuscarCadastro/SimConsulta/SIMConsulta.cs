/*
 * Runs registry, carrier, postal-code, INSS, NF-e-obligation and vehicle lookups against a SOAP
 * service, and fetches NF-e XML documents. Each query method builds a parameter string such as
 * "CNPJ=...&UF=...", picks a parse name and calls executaConsulta. executaConsulta returns a
 * stored result for the same parse and parameters when one exists without error, and otherwise
 * calls the service and records the response. It then flattens the first data row into a JObject,
 * which the caller deserializes into its DTO. Most query methods swallow exceptions and return an
 * empty DTO, or null when the input or the lookup is rejected.
 */
using ObroMex.br.com.simconsultas.lb;
using Model.Ixlanor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class SIMConsulta : IBuscarCadastro
    {
        /// <summary>
        /// Created and configured once in the constructor and shared by every query except
        /// BuscaXml, which builds its own NF-e client.
        /// </summary>
        SIMConsultasService simConsultasService;
        Model.EmpresaConfiguracao empresaConfiguracao = null;


        /// <summary>
        /// The configuration supplies the service URL, the access key used on every call, the grupo
        /// and empresa stored with results, and the optional proxy settings.
        /// </summary>
        public SIMConsulta(Model.EmpresaConfiguracao empresaConfiguracao)
        {
            simConsultasService = new SIMConsultasService();
            this.empresaConfiguracao = empresaConfiguracao;
            simConsultasService.Url = empresaConfiguracao.urlSimConsultas;

            // The proxy is set only when an address is configured; port, user and password are
            // passed on as they are.
            if (empresaConfiguracao.enderecoServidorProxy != null)
            {
                simConsultasService.Proxy = Util.Proxy.createWebProxy(
                empresaConfiguracao.enderecoServidorProxy,
                empresaConfiguracao.portaServidorProxy,
                empresaConfiguracao.usuarioServidorProxy,
                empresaConfiguracao.senhaServidorProxy);
            }
        }

        /// <summary>
        /// Geocoding is not sent to SIM Consultas; a new WebServicesGratuitos is built on each
        /// call.
        /// </summary>
        public System.Collections.Generic.List<BuscaLatLong> BuscaLatLong(System.Collections.Generic.List<BuscaLatLong> buscaLatLongList)
        {
            return new Gratuitas.WebServicesGratuitos(empresaConfiguracao).BuscaLatLong(buscaLatLongList);
        }

        public Localizacao APIGeoCode(int pGrupo, int pEmpresa, decimal pLatitude, decimal pLongitude, string pAdressConsulta, string pComponentsConsulta)
        {
            return new Gratuitas.WebServicesGratuitos(empresaConfiguracao).APIGeoCode(pGrupo, pEmpresa, pLatitude, pLongitude, pAdressConsulta, pComponentsConsulta);
        }

        /// <summary>
        /// Chooses the query by length: 11 characters sends
        /// "CPF=&lt;code&gt;&amp;DATANASCIMENTO=&lt;date&gt;", 14 sends "CNPJ=&lt;code&gt;", and
        /// any other length returns null. A null code throws inside the try and ends with an empty
        /// Cadastro.
        /// </summary>
        public Cadastro Cadastros(string cnpjCpfCodigo, string dataNascimento)
        {
            Cadastro Cadastro = new Cadastro();
            ReceitaFederalCPF receitaFederalCPF = new ReceitaFederalCPF();

            string parse = "";

            try
            {
                StringBuilder sb = new StringBuilder();
                if (cnpjCpfCodigo.Length == 11)
                {
                    sb.AppendFormat("CPF={0}", cnpjCpfCodigo);
                    sb.AppendFormat("&DATANASCIMENTO={0}", dataNascimento);
                    parse = "ReceitaFederalCPF";
                }
                else if (cnpjCpfCodigo.Length == 14)
                {
                    sb.AppendFormat("CNPJ={0}", cnpjCpfCodigo);
                    parse = "ReceitaFederalCNPJ";
                }
                else
                {
                    return null;
                }

                var result = executaConsulta(parse, sb.ToString());
                if (result == null)
                {
                    return null;
                }

                // Both branches deserialize the same way into Cadastro; parse only decides which
                // query was sent.
                if (parse == "ReceitaFederalCNPJ")
                {
                    Cadastro = JsonConvert.DeserializeObject<Cadastro>(result.ToString(), new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });
                }
                else
                {
                    Cadastro = JsonConvert.DeserializeObject<Cadastro>(result.ToString(), new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });
                }
            }
            catch (Exception)
            {
            }

            return Cadastro;
        }

        /// <summary>
        /// Builds the same CPF/CNPJ prefix as Cadastros, adds UF and adds IE only when it is not
        /// blank after trimming. IE must not be null, since Trim runs before the check. The service
        /// is called directly, without the stored-result lookup in executaConsulta.
        /// </summary>
        public Veiculo Sintegra(string cnpjCpfCodigo, string UF, string IE)
        {
            StringBuilder sb = new StringBuilder();
            if (cnpjCpfCodigo.Length == 11)
            {
                sb.AppendFormat("CPF={0}", cnpjCpfCodigo);
            }
            else if (cnpjCpfCodigo.Length == 14)
            {
                sb.AppendFormat("CNPJ={0}", cnpjCpfCodigo);
            }
            else
            {
                return null;
            }
            sb.AppendFormat("&UF={0}", UF);
            if (!string.IsNullOrEmpty(IE.Trim()))
            {
                sb.AppendFormat("&IE={0}", IE);
            }

            var CountOfSitesResult = simConsultasService.ConsultaSincrona(this.empresaConfiguracao.chaveAcessoSim, "Sintegra", sb.ToString());
            return null;
        }

        /// <summary>
        /// CPF or CNPJ, chosen by length, takes priority; RNTRC is used only when the code has
        /// neither length. For example, an empty code with RNTRC "123" sends "RNTRC=123". Without
        /// either, the method returns null.
        /// </summary>
        public ANTT ConsultaANTT(string cnpjCpfCodigo, string RNTRC)
        {
            ANTT datas = new ANTT();

            try
            {
                StringBuilder sb = new StringBuilder();
                if (cnpjCpfCodigo.Length == 11)
                {
                    sb.AppendFormat("CPF={0}", cnpjCpfCodigo);
                }
                else if (cnpjCpfCodigo.Length == 14)
                {
                    sb.AppendFormat("CNPJ={0}", cnpjCpfCodigo);
                }
                else if (!string.IsNullOrEmpty(RNTRC))
                {
                    sb.AppendFormat("RNTRC={0}", RNTRC);
                }
                else
                {
                    return null;
                }

                string parse = "ConsultaAntt";
                var result = executaConsulta(parse, sb.ToString());
                if (result == null)
                {
                    return null;
                }

                // The JObject keys come from the service's column names, so only columns whose
                // names match ANTT properties are filled.
                datas = JsonConvert.DeserializeObject<ANTT>(result.ToString(), new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });
            }
            catch (Exception e)
            {
            }

            return datas;
        }

        /// <summary>
        /// The local CEP here is the SimConsulta DTO, while the return type is the module-level
        /// CEP. The result is built from the DTO even when an exception left it empty, in which
        /// case erro is false and every field is null.
        /// </summary>
        public global::ObroMex.BuscarCadastro.CEP ConsultaCEP(string codigo)
        {
            CEP CEP = new CEP();

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("CEP={0}", codigo);

                string parse = "ConsultaCEP";
                var result = executaConsulta(parse, sb.ToString());
                if (result == null)
                {
                    return null;
                }

                CEP = JsonConvert.DeserializeObject<CEP>(result.ToString(), new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });
            }
            catch (Exception e)
            {
            }

            // Renames fields for the shared type: cidade becomes localidade, ufSigla becomes uf
            // and idCidade becomes ibge. The error flag and description carry over.
            return new global::ObroMex.BuscarCadastro.CEP { erro = CEP.contemErro, mensagem = CEP.descricaoErro, cep = CEP.cep, logradouro = CEP.logradouro, bairro = CEP.bairro, localidade = CEP.cidade, uf = CEP.ufSigla, ibge = CEP.idCidade };
        }

        /// <summary>
        /// The CNPJ is sent as given, with no length check.
        /// </summary>
        public INSSDATAPREV ConsultaINSSDATAPREV(string CNPJ)
        {
            INSSDATAPREV datas = new INSSDATAPREV();

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("CNPJ={0}", CNPJ);

                string parse = "ConsultaINSSDATAPREV";
                var result = executaConsulta(parse, sb.ToString());
                if (result == null)
                {
                    return null;
                }

                datas = JsonConvert.DeserializeObject<INSSDATAPREV>(result.ToString(), new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });
            }
            catch (Exception e)
            {
            }

            return datas;
        }

        public ObrigatoriedadeNfe ObrigatoriedadeNfeFull(string CNPJ, string IE, string UF)
        {
            ObrigatoriedadeNfe datas = new ObrigatoriedadeNfe();

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("CNPJ={0}", CNPJ);
                // IE and UF are appended only when they are non-empty, so an empty IE with UF "SP"
                // gives "CNPJ=<cnpj>&UF=SP".
                if (!string.IsNullOrEmpty(IE))
                {
                    sb.AppendFormat("&IE={0}", IE);
                }
                if (!string.IsNullOrEmpty(UF))
                {
                    sb.AppendFormat("&UF={0}", UF);
                }

                string parse = "ObrigatoriedadeNfeFull";
                var result = executaConsulta(parse, sb.ToString());
                if (result == null)
                {
                    return null;
                }

                datas = JsonConvert.DeserializeObject<ObrigatoriedadeNfe>(result.ToString(), new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });
            }
            catch (Exception e)
            {
            }

            return datas;
        }

        /// <summary>
        /// The state arrays do not overlap, so at most one block below adds parameters. A UF in
        /// none of them, or in lower case since Contains is case-sensitive, sends an empty
        /// parameter string.
        /// </summary>
        public Veiculo Veiculo(string UF, string placa, string renavam, string chassi)
        {

            string[] estadosBuscaPlacaERenavamSepracoPorBarra = new[] { "AC", "AL", "AP", "CE", "DF", "ES", "GO", "MS", "MT", "PA", "PI", "RN", "RR", "RS", "SC", "SP", "TO" };
            string[] estadosBuscaSomenteCodigoRenavam = { "AM", "MA", "PR", "RJ", "SE" };
            string[] estadosBuscaSomentePlaca = { "PB", "PE", "RO" };
            string[] estadosBuscaPlacaERenavamSemBarra = { "BA" };
            string[] estadosBuscaPlacaERenavamSemBarraSeparadasPorBarra = { "MG" };

            Veiculo datas = new Veiculo();

            try
            {
                StringBuilder sb = new StringBuilder();
                if (estadosBuscaPlacaERenavamSepracoPorBarra.Contains(UF))
                {
                    sb.AppendFormat("PLACA={0}", placa);
                    sb.AppendFormat("&RENAVAM={0}", renavam);
                }

                if (estadosBuscaSomenteCodigoRenavam.Contains(UF))
                {
                    sb.AppendFormat("RENAVAM={0}", renavam);
                }

                if (estadosBuscaSomentePlaca.Contains(UF))
                {
                    sb.AppendFormat("PLACA={0}", placa);
                }

                // BA sends RENAVAM plus CHASSI only when a chassis is given. MG always sends both,
                // and a null chassi formats as "CHASSI=".
                if (estadosBuscaPlacaERenavamSemBarra.Contains(UF))
                {
                    sb.AppendFormat("RENAVAM={0}", renavam);
                    if (!string.IsNullOrEmpty(chassi))
                    {
                        sb.AppendFormat("&CHASSI={0}", chassi);
                    }
                }

                if (estadosBuscaPlacaERenavamSemBarraSeparadasPorBarra.Contains(UF))
                {
                    sb.AppendFormat("RENAVAM={0}", renavam);
                    sb.AppendFormat("&CHASSI={0}", chassi);
                }

                // The parse name is "Detran" plus the state, for example "DetranRS"; SP alone
                // becomes "DetranSP2".
                string parse = "Detran" + UF;
                if (UF == "SP")
                {
                    parse += "2";
                }
                var result = executaConsulta(parse, sb.ToString());
                if (result == null)
                {
                    return null;
                }

                datas = JsonConvert.DeserializeObject<Veiculo>(result.ToString(), new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });
            }
            catch (Exception e)
            {
            }

            return datas;
        }

        /// <summary>
        /// Serves as a stored-result lookup: a record for the same parse and parametros is reused
        /// unless it is missing or marked with an error, in which case the service is called again.
        /// Any exception, including a null response or a response with no rows, makes the method
        /// return null. Callers read null as "no result".
        /// </summary>
        public JObject executaConsulta(string parse, string parametros)
        {
            JObject jsonRetorno = null;

            try
            {
                BLL.Ixlanor.XmlSimConsulta bllXmlSimConsulta = new BLL.Ixlanor.XmlSimConsulta();
                Model.Ixlanor.XmlSimConsulta xmlSimConsulta = bllXmlSimConsulta.buscarPorParametros(parse, parametros);
                string xmlRetorno = "";

                if (xmlSimConsulta == null || xmlSimConsulta.contemErro)
                {
                    XmlSerializer serializar = new XmlSerializer(typeof(DataReturn));

                    // The new record is filled and passed to inserirRetorno even when resconsulta
                    // is null, in which case it has no XML or error data.
                    Model.Ixlanor.XmlSimConsulta xmlInsert = new Model.Ixlanor.XmlSimConsulta();
                    DataReturn resconsulta = simConsultasService.ConsultaSincrona(this.empresaConfiguracao.chaveAcessoSim, parse, parametros);

                    xmlInsert.dtinc = DateTime.Now;
                    xmlInsert.grupo = this.empresaConfiguracao.grupo;
                    xmlInsert.empresa = this.empresaConfiguracao.empresa_id;
                    xmlInsert.parse = parse;
                    xmlInsert.parametros = parametros;

                    if (resconsulta != null)
                    {
                        xmlInsert.contemErro = resconsulta.HasError;
                        xmlInsert.descricaoErro = resconsulta.ErrorDesc;

                        // The whole DataReturn is stored as XML so that a later call can rebuild
                        // the same JObject through toJson(string).
                        XmlSerializer serializarResponse = new XmlSerializer(resconsulta.GetType());
                        using (StringWriter textWriter = new StringWriter())
                        {
                            serializarResponse.Serialize(textWriter, resconsulta);
                            xmlInsert.xmlRetornoEnvio = textWriter.ToString();
                        }
                    }

                    bllXmlSimConsulta.inserirRetorno(xmlInsert);

                    // Only the first row is used; further rows are ignored. The three error
                    // properties are appended, and a row that already has a column with one of
                    // those names makes Add throw, which ends in null.
                    jsonRetorno = toJson(resconsulta.Rows.First());

                    jsonRetorno.Add(new JProperty("contemErro", resconsulta.HasError));
                    jsonRetorno.Add(new JProperty("codigoErro", resconsulta.ErrorCode));
                    jsonRetorno.Add(new JProperty("descricaoErro", resconsulta.ErrorDesc));
                }
                else
                {
                    xmlRetorno = xmlSimConsulta.xmlRetornoEnvio;
                    // The stored branch takes the same route as the live branch after
                    // deserializing, so both give the same JSON for the same response.
                    jsonRetorno = toJson(xmlRetorno);
                }
            }
            catch (Exception e)
            {
            }

            return jsonRetorno;
        }

        /// <summary>
        /// Turns stored XML back into a DataReturn and then builds the same JObject as the live
        /// path, with the first row plus the error properties.
        /// </summary>
        private JObject toJson(string Columns)
        {
            XmlSerializer serializarRetornoXml = new XmlSerializer(typeof(DataReturn));
            XmlTextReader readerXml = new XmlTextReader(new StringReader(Columns));
            // With DTDs prohibited, XML that contains a DOCTYPE makes Deserialize throw, which
            // executaConsulta turns into null.
            readerXml.DtdProcessing = DtdProcessing.Prohibit;
            DataReturn dataRetornoXml = (DataReturn)serializarRetornoXml.Deserialize(readerXml);
            JObject new_row = toJson(dataRetornoXml.Rows.First());

            new_row.Add(new JProperty("contemErro", dataRetornoXml.HasError));
            new_row.Add(new JProperty("codigoErro", dataRetornoXml.ErrorCode));
            new_row.Add(new JProperty("descricaoErro", dataRetornoXml.ErrorDesc));

            return new_row;
        }

        /// <summary>
        /// Each column becomes a property. The Type values STRING, INT and BOOLEAN are matched
        /// without regard to case, and any other type is kept as a string. A value that int.Parse
        /// or bool.Parse rejects, such as "" for INT, throws and aborts the whole conversion, even
        /// for slash keys whose parsed value is never used.
        /// </summary>
        private JObject toJson(ParseDataRow Columns)
        {
            JObject new_row = new JObject();
            JProperty jProperty = null;

            foreach (ParseDataColumn Column in Columns.Columns)
            {

                switch (Column.Type.ToUpper())
                {
                    case "STRING":
                        jProperty = new JProperty(Column.Key, Column.Value);
                        break;

                    case "INT":
                        jProperty = new JProperty(Column.Key, int.Parse(Column.Value));
                        break;

                    case "BOOLEAN":
                        jProperty = new JProperty(Column.Key, bool.Parse(Column.Value));
                        break;

                    default:
                        jProperty = new JProperty(Column.Key, Column.Value);
                        break;
                }

                // A later column with the same key replaces the earlier one, so the last value
                // wins.
                if (new_row.GetValue(Column.Key) != null)
                {
                    new_row.Remove(Column.Key);
                }

                // A key with slashes is split into several properties matched to the value's
                // parts: key "a/b" with value "1/2" gives a = "1" and b = "2". If the value has no
                // slash, every part gets "". If it has fewer parts than the key, for example key
                // "a/b/c" with value "1/2", the index throws.
                int TotalKeys = Column.Key.Split('/').Count();
                // "cnpj/cpf" is not split. It goes to the single-property branch, where jProperty
                // still carries the name "cnpj/cpf" because it was built before this Replace; the
                // Replace only changes the column object.
                if (Column.Key == "cnpj/cpf")
                {
                    TotalKeys = 0;
                    Column.Key = Column.Key.Replace("/", "");
                }
                if (TotalKeys > 1)
                {
                    for (int keys = 0; keys < TotalKeys; keys++)
                    {
                        string key = Column.Key.Split('/')[keys];
                        string value = "";
                        if (Column.Value.Contains("/"))
                        {
                            value = Column.Value.Split('/')[keys];
                        }

                        if (new_row.GetValue(key) != null)
                        {
                            new_row.Remove(key);
                        }

                        // Split parts are always added as strings, whatever the column's Type
                        // says.
                        new_row.Add(new JProperty(key, value));
                    }
                }
                else
                {
                    new_row.Add(jProperty);
                }
            }

            return new_row;
        }

        /// <summary>
        /// Returns the NF-e XML for an access key. A stored document is used when it contains
        /// infNFe; otherwise the XML comes from the service, is saved to a dated folder and, if
        /// valid, replaces the stored record. Failures are reported through contemErro and
        /// descricaoErro, with xml set to "".
        /// </summary>
        public BuscaXmlRetorno BuscaXml(string chaveAcesso)
        {
            BuscaXmlRetorno retorno = new BuscaXmlRetorno();

            try
            {
                // Folder is BaseDirectory\year\month\day\ with month and day padded to two digits,
                // so month 3 becomes "03".
                var diretorioBaseTemp = string.Format(@"{0}\{1}\{2}\{3}\",
                                                        AppDomain.CurrentDomain.BaseDirectory,
                                                        DateTime.Now.Year,
                                                        DateTime.Now.Month.ToString().PadLeft(2, '0'),
                                                        DateTime.Now.Day.ToString().PadLeft(2, '0'));

                if (!Directory.Exists(diretorioBaseTemp))
                {
                    Directory.CreateDirectory(diretorioBaseTemp);
                }

                XmlNode result = null;

                BLL.XmlDocumentoEletronico bllXmlDocEletronico = new BLL.XmlDocumentoEletronico();
                XmlDocument doc = new XmlDocument();
                var docBanco = bllXmlDocEletronico.buscaXml(chaveAcesso);

                bool contemDocumento = false;
                if (docBanco != null)
                {
                    doc.LoadXml(docBanco.conteudoXml);

                    // A stored document counts only if it has an infNFe element; anything else
                    // falls through to a fresh download.
                    if (doc.GetElementsByTagName("infNFe").Count > 0)
                    {
                        contemDocumento = true;
                    }
                }

                if (contemDocumento)
                {
                    result = doc;
                }
                else
                {
                    // Gets the same URL and proxy settings as the constructor gives the shared
                    // client, but is created and disposed on each call.
                    using (SIMConsultasNFeService.SIMConsultasNFeService BuscaXml = new SIMConsultasNFeService.SIMConsultasNFeService())
                    {
                        BuscaXml.Url = empresaConfiguracao.urlSimConsultas;

                        if (empresaConfiguracao.enderecoServidorProxy != null)
                        {
                            BuscaXml.Proxy = Util.Proxy.createWebProxy(
                            empresaConfiguracao.enderecoServidorProxy,
                            empresaConfiguracao.portaServidorProxy,
                            empresaConfiguracao.usuarioServidorProxy,
                            empresaConfiguracao.senhaServidorProxy);
                        }
                        result = BuscaXml.GetNfe310(this.empresaConfiguracao.chaveAcessoSim, chaveAcesso);
                    }

                    // The file named after the access key is written before any check, so a
                    // response without infNFe is saved too. A null result throws here and is
                    // caught by the general handler.
                    Util.Arquivo.gravarArquivo(string.Format("{0}{1}.xml", diretorioBaseTemp, chaveAcesso), result.OuterXml);

                    doc.LoadXml(result.OuterXml);

                    // Only a response with infNFe replaces the stored copy: the old record is
                    // deleted first, then the new XML is imported.
                    if (doc.GetElementsByTagName("infNFe").Count > 0)
                    {

                        if (docBanco != null)
                        {
                            bllXmlDocEletronico.excluirXml(chaveAcesso);
                        }
                        Model.XmlDocumentoEletronico doc2 = new Model.XmlDocumentoEletronico();
                        Model.Enums.SituacaoDocumento situacao = new Model.Enums.SituacaoDocumento();
                        var Bretorno = new BLL.XmlDocumentoEletronico().importaXmlDocumentoEletronicoSEFAZ(result.OuterXml, ref doc2, ref situacao);
                    }
                }

                // Logged at warning level on each successful return, from storage or from the
                // service.
                Logger.Logger.warning(this.ToString(), string.Format("Chave acesso: {0}", chaveAcesso), "Sim Consultas - Completa");
                retorno.xml = result.OuterXml;
            }
            catch (WebException e)
            {
                retorno.contemErro = true;
                retorno.xml = "";
                switch (e.Status)
                {
                    case WebExceptionStatus.ConnectFailure:
                        Logger.Logger.error(this.ToString(), e.Message, "Falha na conexao com o SIM Consultas.");
                        retorno.descricaoErro = "Falha na conexao com o SIM Consultas.";
                        break;
                    case WebExceptionStatus.Timeout:
                        Logger.Logger.error(this.ToString(), e.Message, "Sistema SIM Consultas nao pode realizar a pesquisa.");
                        retorno.descricaoErro = "Sistema SIM Consultas nao pode realizar a pesquisa.";
                        break;
                    default:
                        Logger.Logger.error(this.ToString(), e);
                        retorno.descricaoErro = e.Message;
                        break;
                }

                return retorno;
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
                retorno.contemErro = true;
                retorno.descricaoErro = e.Message;
                retorno.xml = "";
                return retorno;
            }

            return retorno;
        }
    }
}
