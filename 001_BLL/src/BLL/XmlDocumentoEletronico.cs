/*
 * Imports electronic fiscal document XML (NF-e, CT-e, MDF-e) using regular expressions over the
 * raw text rather than an XML parser. Byte-based entry points write the upload to a temporary
 * file, unpack .xml, .zip or .rar content into ArquivoTexto items and pass them to the list
 * overload. That overload calls the single-string overload once per file, which normalizes the
 * text, pulls out the 44-digit access key and takes the document type from two of its digits.
 * Emission documents are inserted. Event-only XML is handed to cancelaXml(Model), which reads the
 * event type, registration time, justification and protocol and then updates the stored record by
 * key.
 */
namespace BLL
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using Model;
    using Model.Descartes;
    using Model.Enums;
    using Util;

    /// <summary>
    /// As classes de Business Layer são responsáveis por manipular os dados e submete-lós as regras de negócios, os mesmos finalizam suas operações destinado-as
    /// as classes de acesso a dados(BD).
    /// 
    /// Nota: As classes desta camada NÃO PODEM trabalhar com a classe "FrotillaDALEntities".
    /// </summary>
    public class XmlDocumentoEletronico
    {
        public bool xmlSefaz(string conteudoXml)
        {
            Regex regex = new Regex(@"xmlns=""http://(?<url>.*?)/", RegexOptions.IgnoreCase);
            string dominio = regex.Match(conteudoXml).Groups["url"].Value;

            return dominio.ToLower() == "www.portalfiscal.inf.br";
        }

        /// <summary>
        /// Persists cancellation data for an access key by delegating to the repository's
        /// CancelaXml.
        /// </summary>
        public void cancelaXml(string chaveAcesso, DateTime? dataCancelamento, long? numeroProtocoloCancelamento, string motivoCancelamento)
        {
            DAL.Repositorio.XmlDocumentoEletronico repositorio = new DAL.Repositorio.XmlDocumentoEletronico();

            repositorio.CancelaXml(chaveAcesso, dataCancelamento, numeroProtocoloCancelamento, motivoCancelamento);
        }

        /// <summary>
        /// Returns the first stored document with this access key, or null when there is none.
        /// </summary>
        public Model.XmlDocumentoEletronico buscaXml(string chaveAcesso)
        {
            DAL.Repositorio.XmlDocumentoEletronico repositorio = new DAL.Repositorio.XmlDocumentoEletronico();

            return repositorio.getWhere(x => x.ChaveAcesso == chaveAcesso).FirstOrDefault();
        }

        /// <summary>
        /// Does nothing when the key isn't stored, so deleting twice is harmless.
        /// </summary>
        public void excluirXml(string chaveAcesso)
        {
            DAL.Repositorio.XmlDocumentoEletronico repositorio = new DAL.Repositorio.XmlDocumentoEletronico();

            Model.XmlDocumentoEletronico xmlDocumentoEletronico = repositorio.getWhere(x => x.ChaveAcesso == chaveAcesso).FirstOrDefault();

            if (xmlDocumentoEletronico != null)
                repositorio.deletar(xmlDocumentoEletronico);
        }
        /// <summary>
        /// Extracts the event and its SEFAZ reply from a stored document's XML, requires event type
        /// 110111, copies the registration time, justification and protocol onto the model and
        /// persists them by key. Returns CANCELADO, or ERRO when the event type differs.
        /// </summary>
        public SituacaoDocumento cancelaXml(Model.XmlDocumentoEletronico xmlDocumentoEletronico)
        {
            string conteudoEvento = "";
            string conteudoRetorno = "";
            Match match;

            // Document types other than CTE and NFE (for example MDFE) leave both fragments empty,
            // so the event type is read from the whole XML. An empty reply then leaves no date to
            // parse, and ParseExact throws a FormatException.
            switch (xmlDocumentoEletronico.TipoDocumento)
            {
                case TipoDeDocumento.CTE:
                    conteudoEvento = Regex.Match(xmlDocumentoEletronico.conteudoXml, @"<eventoCTe.*?</eventoCTe>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[0].Value;
                    conteudoRetorno = Regex.Match(xmlDocumentoEletronico.conteudoXml, @"<retEventoCTe.*?</retEventoCTe>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[0].Value;
                    break;
                case TipoDeDocumento.NFE:
                    conteudoEvento = Regex.Match(xmlDocumentoEletronico.conteudoXml, @"<evento.*?</evento>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[0].Value;
                    conteudoRetorno = Regex.Match(xmlDocumentoEletronico.conteudoXml, @"<retEvento.*?</retEvento>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[0].Value;
                    break;
            }

            string retorno;
            // When no event element was isolated, the tag is searched across the whole content
            // instead of inside the event.
            if (string.IsNullOrEmpty(conteudoEvento))
                retorno = Regex.Match(xmlDocumentoEletronico.conteudoXml, @"<tpEvento>(?<tipoevento>.*?)</tpEvento>").Groups["tipoevento"].Value;
            else
                retorno = Regex.Match(conteudoEvento, @"<tpEvento>(?<tipoevento>.*?)</tpEvento>").Groups["tipoevento"].Value;

            if (retorno != "110111")
                return SituacaoDocumento.ERRO;

            // The registration time comes from the reply, not from the event.
            retorno = Regex.Match(conteudoRetorno, @"<dhRegEvento>(?<data>.*?)</dhRegEvento>").Groups["data"].Value;

            // Cria um regex de uma data simples
            Regex regex = new Regex(@"(\d{4}-\d{2}-\d{2}T\d{2}:\d{2}:\d{2})", RegexOptions.Compiled);

            // Atribui o valor da variavel retorno a match
            match = regex.Match(retorno);

            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("pt-BR");
            // Only the first 19 characters in the form yyyy-MM-ddTHH:mm:ss are parsed, so any UTC
            // offset after them is dropped and the time is kept as written, with no conversion.
            xmlDocumentoEletronico.dtCancelamento = DateTime.ParseExact(match.Groups[1].Value, "yyyy-MM-dd'T'HH:mm:ss", provider);

            if (string.IsNullOrEmpty(conteudoEvento))
                retorno = Regex.Match(xmlDocumentoEletronico.conteudoXml, @"<xJust>(?<motivo>.*?)</xJust>").Groups["motivo"].Value;
            else
                retorno = Regex.Match(conteudoEvento, @"<xJust>(?<motivo>.*?)</xJust>").Groups["motivo"].Value;
            xmlDocumentoEletronico.motivoCancelamento = retorno;

            // nProt is read from the reply. A missing tag gives an empty string, and
            // Convert.ToInt64 throws a FormatException on it.
            retorno = Regex.Match(conteudoRetorno, @"<nProt>(?<protocolo>.*?)</nProt>").Groups["protocolo"].Value;
            xmlDocumentoEletronico.numeroProtocoloCancelamento = Convert.ToInt64(retorno);

            // The model has already been updated in memory. This call writes the same four values
            // to the stored row with the matching key.
            cancelaXml(xmlDocumentoEletronico.ChaveAcesso, xmlDocumentoEletronico.dtCancelamento, xmlDocumentoEletronico.numeroProtocoloCancelamento, xmlDocumentoEletronico.motivoCancelamento);

            return SituacaoDocumento.CANCELADO;
        }

        public bool verificaExisteXml(string chaveAcesso)
        {
            DAL.Repositorio.XmlDocumentoEletronico repositorio = new DAL.Repositorio.XmlDocumentoEletronico();

            return repositorio.getWhere(x => x.ChaveAcesso == chaveAcesso).FirstOrDefault() != null;
        }

        /// <summary>
        /// Wraps each string as an ArquivoTexto with a fixed placeholder name, then imports them
        /// through the list overload.
        /// </summary>
        public string importaXmlDocumentoEletronicoSEFAZ(List<string> fileByte, ref List<Model.XmlDocumentoEletronico> xmlDocumentoEletronico)
        {
            List<ArquivoTexto> arquivoTexto = new List<ArquivoTexto>();

            foreach (string file in fileByte)
            {
                arquivoTexto.Add(new ArquivoTexto("arquivoSemNome.txt", file));
            }

            return importaXmlDocumentoEletronicoSEFAZ(arquivoTexto, ref xmlDocumentoEletronico);
        }

        /// <summary>
        /// With no file name, the bytes are treated as a zip archive (see the three-argument
        /// overload).
        /// </summary>
        public string importaXmlDocumentoEletronicoSEFAZ(byte[] fileByte, ref List<Model.XmlDocumentoEletronico> xmlDocumentoEletronico)
        {
            return importaXmlDocumentoEletronicoSEFAZ(fileByte, null, ref xmlDocumentoEletronico);
        }

        /// <summary>
        /// Writes the bytes to a uniquely named file under ARQUIVOSBAIXADOS in the application
        /// folder and reads XML text from it according to its extension. It returns the combined
        /// import log and deletes the temporary file in every case.
        /// </summary>
        public string importaXmlDocumentoEletronicoSEFAZ(byte[] fileByte, string nomeArquivo, ref List<Model.XmlDocumentoEletronico> xmlDocumentoEletronico)
        {
            string NomeArquivo = string.IsNullOrEmpty(nomeArquivo) ? "arquivoLorsanex" : nomeArquivo;
            // The extension decides how the content is read. For example, "nota.xml" gives the
            // path "nota.xml" + GUID + ".xml", which is read as plain XML, while a null name gives
            // "arquivoLorsanex" + GUID + ".zip".
            string Extensao = string.IsNullOrEmpty(nomeArquivo) ? ".zip" : System.IO.Path.GetExtension(nomeArquivo);
            string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ARQUIVOSBAIXADOS" ,NomeArquivo + Guid.NewGuid().ToString() + Extensao);
            StringBuilder log = new StringBuilder();
            try
            {
                List<ArquivoTexto> arquivoTexto = new List<ArquivoTexto>();
                Util.Arquivo.gravarArquivo(path, fileByte);
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);

                // Only .xml, .zip and .rar are read. Other extensions leave the list empty, so the
                // import returns an empty log. Archives contribute only entries whose names end in
                // .xml.
                switch (fileInfo.Extension.ToLower())
                {
                    case ".xml":
                        arquivoTexto.Add(Util.Arquivo.ReadXmlFile(fileInfo));
                        Logger.Logger.debug(this.ToString(), @"Recebendo Arquivo: " + fileInfo.Name, @"");
                        break;
                    case ".zip":
                        arquivoTexto.AddRange(Util.ArquivoCompactado.ReadTextFilesFromZipFile(fileInfo, new Regex(@"\.xml$", RegexOptions.IgnoreCase), true));
                        Logger.Logger.debug(this.ToString(), @"Recebendo Arquivo: " + fileInfo.Name, @"");
                        break;
                    case ".rar":
                        arquivoTexto.AddRange(Util.ArquivoCompactado.ReadTextFilesFromRarFile(fileInfo, new Regex(@"\.xml$", RegexOptions.IgnoreCase)));
                        Logger.Logger.debug(this.ToString(), @"Recebendo Arquivo: " + fileInfo.Name, @"");
                        break;
                    default:
                        break;
                }
                // The return value is computed here, and the finally block still runs before it
                // reaches the caller.
                return importaXmlDocumentoEletronicoSEFAZ(arquivoTexto, ref xmlDocumentoEletronico);
            }
            catch (Exception ex)
            {
                // When anything in the try throws, the error is only logged, and the caller
                // receives an empty string after the file is deleted.
                Logger.Logger.error(this.ToString(), ex.Message, null);
            }
            finally
            {
                Util.Arquivo.TryDeleteFile(path);
            }
            return log.ToString();
        }

        /// <summary>
        /// Imports each file on its own and collects one log line per file. An exception in one
        /// file is logged, and its message is added to the log, without stopping the rest.
        /// </summary>
        public string importaXmlDocumentoEletronicoSEFAZ(List<ArquivoTexto> arquivos, ref List<Model.XmlDocumentoEletronico> xmlDocumentoEletronico)
        {
            StringBuilder log = new StringBuilder();
            try
            {

                foreach (ArquivoTexto arquivo in arquivos)
                {
                    try
                    {
                        // If the inner import returns before assigning its ref argument (errors,
                        // the empty-result duplicate case or the cancellation path), this blank
                        // model is what gets added to the output list.
                        Model.XmlDocumentoEletronico xmlDocE = new Model.XmlDocumentoEletronico();
                        SituacaoDocumento situacao = SituacaoDocumento.NAO_IMPORTADO;
                        var resultado = new BLL.XmlDocumentoEletronico().importaXmlDocumentoEletronicoSEFAZ(arquivo.conteudo, ref xmlDocE, ref situacao);
                        log.AppendLine(resultado);
                        xmlDocumentoEletronico.Add(xmlDocE);
                    }
                    catch (Exception ex)
                    {
                        Logger.Logger.error(this.ToString(), ex.Message, null);
                        log.AppendLine(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex.Message, null);
            }

            return log.ToString();
        }

        /// <summary>
        /// Imports one XML text and reports the outcome through the situacao ref parameter. It
        /// returns ERRO for invalid content, ENVIADO for a key already imported with sequencia
        /// above 0, CANCELADO or ERRO from the cancellation path, and IMPORTADO after an insert.
        /// For an existing key whose sequencia is 0 or less, it returns "" and leaves situacao
        /// unchanged.
        /// </summary>
        public string importaXmlDocumentoEletronicoSEFAZ(string conteudoArquivo, ref Model.XmlDocumentoEletronico xmlDocumentoEletronico, ref SituacaoDocumento situacao)
        {
            Model.XmlDocumentoEletronico xmlDocE = new Model.XmlDocumentoEletronico();
            // New rows get fixed Grupo, Empresa and Filial values of 1 and sequencia 0.
            xmlDocE.sequencia = 0;
            xmlDocE.Grupo = 1;
            xmlDocE.Empresa = 1;
            xmlDocE.Filial = 1;
            xmlDocE.dtinc = DateTime.Now;
            xmlDocE.conteudoXml = conteudoArquivo;

            // Remove duas barras do conteudo do XML
            xmlDocE.conteudoXml = xmlDocE.conteudoXml.Replace("\\\\", "\\");

            xmlDocE.tipoInclusao = 5;
            Regex regex = new Regex(@"<.*", RegexOptions.Singleline);
            // Keeps everything from the first '<' to the end, dropping any leading non-XML text.
            // Content with no '<' becomes empty and is rejected just below.
            xmlDocE.conteudoXml = regex.Match(xmlDocE.conteudoXml).Groups[0].Value;

            if (string.IsNullOrEmpty(xmlDocE.conteudoXml))
            {
                situacao = SituacaoDocumento.ERRO;
                return "Conteúdo inválido";
            }

            Util.MIMEHelper.Decoding.MatchTarget matchEvaluator = new Util.MIMEHelper.Decoding.MatchTarget((Match m) =>
            {
                return m.Groups[0].Value.Replace('\'', '"');
            });

            // Turns single-quoted attribute values into double-quoted ones, for example
            // versao='4.00' into versao="4.00", so the later patterns that expect double quotes
            // (versao=, Id=) still match.
            xmlDocE.conteudoXml = Regex.Replace(xmlDocE.conteudoXml, @"='.+?'", new
                   MatchEvaluator(matchEvaluator));

            if (!Regex.Match(xmlDocE.conteudoXml, @"procEvento(NFe|CTe)|inf(NFe|CTe)", RegexOptions.IgnoreCase).Success)
            {
                situacao = SituacaoDocumento.ERRO;
                return "XML não é de Documento Fiscal Eletrônico";
            }
            
            bool importado = true;
            // importado is true when the XML holds infNFe or infCTe, which marks an emission
            // document. Otherwise only a procEvento wrapper is present, and the key is searched
            // only in chNFe or chCTe tags.
            if (Regex.Match(xmlDocE.conteudoXml, "inf(NFe|CTe)", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success)
            {
                importado = true;
                // Captures the 44 digits after Id=" plus one to four letters, or after a chNFe or
                // chCTe tag. For example, Id="NFe" followed by 44 digits yields those digits.
                regex = new Regex(@"\b(Id=""[A-Z]{1,4}|<ch(NFe|Cte)>)(?<value>[0-9]{44})", RegexOptions.IgnoreCase);
            }
            else
            {
                importado = false;
                regex = new Regex(@"(<ch(NFe|CTe)>)(?<value>[0-9]{44})", RegexOptions.IgnoreCase);
            }

            xmlDocE.ChaveAcesso = regex.Match(xmlDocE.conteudoXml).Groups["value"].Value;

            if (string.IsNullOrEmpty(xmlDocE.ChaveAcesso))
            {
                situacao = SituacaoDocumento.ERRO;
                return "Chave de Acesso não encontrada, XML não é de Documento Fiscal Eletrônico";
            }

            // A matched key always has 44 digits, so Substring(20, 2) is in range. 55 and 65 map
            // to NFE and 57 maps to CTE. Any other code, including 58, which buscaDadosConteudoXml
            // accepts, is rejected here.
            switch (xmlDocE.ChaveAcesso.Substring(20, 2))
            {
                case "55":
                    xmlDocE.TipoDocumento = TipoDeDocumento.NFE;
                    break;
                case "57":
                    xmlDocE.TipoDocumento = TipoDeDocumento.CTE;
                    break;
                case "65":
                    xmlDocE.TipoDocumento = TipoDeDocumento.NFE;
                    break;

                default:
                    situacao = SituacaoDocumento.ERRO;
                    return  "Tipo de Documento Fiscal Eletrônico não habilitado para importação";
            }

            Logger.Logger.debug(this.ToString(), "Importando xml de " + xmlDocE.TipoDocumento.ToString(), "Importando xml de " + xmlDocE.TipoDocumento.ToString());

            DAL.Repositorio.XmlDocumentoEletronico repositorio = new DAL.Repositorio.XmlDocumentoEletronico();
            Model.XmlDocumentoEletronico xmlExistente = repositorio.getWhere(x => x.ChaveAcesso == xmlDocE.ChaveAcesso).FirstOrDefault();
            // An existing key with an event-only XML falls through to the cancellation path. A new
            // key with an event-only XML is rejected, because there is no emission record to
            // cancel.
            if (xmlExistente != null)
            {
                if (importado)
                {
                    if (xmlExistente.sequencia > 0)
                    {
                        situacao = SituacaoDocumento.ENVIADO;
                        xmlDocumentoEletronico = xmlExistente;
                        return string.Format("Chave de acesso {0} já importada", xmlExistente.ChaveAcesso);
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            else if (!importado)
            {
                situacao = SituacaoDocumento.ERRO;
                return string.Format("Importação do XML de cancelamento da Chave de acesso {0} não pode ser importada, xml de emissão ainda não importado", xmlDocE.ChaveAcesso);
            }

            regex = new Regex("versao=\"(?<value>[0-9.]{1,})\"", RegexOptions.IgnoreCase);
            xmlDocE.versaoLayout = regex.Match(xmlDocE.conteudoXml).Groups["value"].Value;

            // The lazy match, spanning lines, takes the first CNPJ after <emit>. If the emit block
            // has none, it can pick up a CNPJ that appears later in the document.
            regex = new Regex(@"\<emit\>.*?\<CNPJ\>(?<value>[0-9]{1,})\</CNPJ\>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            xmlDocE.CnpjCpfCodigoEmissor = regex.Match(xmlDocE.conteudoXml).Groups["value"].Value;

            if (!importado)
            {
                situacao = cancelaXml(xmlDocE);
                // xmlExistente is non-null here, because the missing-record case for event-only
                // XML already returned above. The ref parameter is not assigned on this path.
                return string.Format("Importação do XML de cancelamento da Chave de acesso {0}", xmlExistente.ChaveAcesso);
            }
            
            if (!Regex.IsMatch(xmlDocE.conteudoXml, "infNFe|infCTe", RegexOptions.IgnoreCase))
            {
                situacao = SituacaoDocumento.ERRO;
                return "XML não é de Documento Fiscal Eletrônico";
            }
           
            // The ref parameter is assigned before reload, so the caller gets the same instance
            // that the repository inserted and reloaded.
            repositorio.inserir(xmlDocE);
            xmlDocumentoEletronico = xmlDocE;

            repositorio.reload(xmlDocumentoEletronico);
            
            situacao = SituacaoDocumento.IMPORTADO;
            return string.Format("Importação do XML, Chave de acesso {0}", xmlDocE.ChaveAcesso);

        }

        /// <summary>
        /// Inserts a prepared document only when its access key is not yet stored, and returns true
        /// only in that case. With validarXmlSefaz set, content whose namespace host fails xmlSefaz
        /// is refused before anything is parsed.
        /// </summary>
        public bool importaXmlDocumentoEletronico(Model.XmlDocumentoEletronico xmlDocumentoEletronico, bool validarXmlSefaz = false)
        {
            if (validarXmlSefaz)
            {
                bool? xmlValido = xmlSefaz(xmlDocumentoEletronico.conteudoXml);
                if (!xmlValido.GetValueOrDefault())
                    return false;
            }

            // The key and type must be filled before the existence check, which looks up by
            // ChaveAcesso.
            buscaDadosConteudoXml(ref xmlDocumentoEletronico);

            DAL.Repositorio.XmlDocumentoEletronico xmlDocumentoEletronicoBD = new DAL.Repositorio.XmlDocumentoEletronico();
            if (!verificaExisteXml(xmlDocumentoEletronico.ChaveAcesso))
            {
                xmlDocumentoEletronicoBD.inserir(xmlDocumentoEletronico);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Fills the version, emitter CNPJ, access key and document type from the raw XML, using
        /// the same patterns as the import path plus MDFe keys.
        /// </summary>
        public void buscaDadosConteudoXml(ref Model.XmlDocumentoEletronico xml)
        {
            Regex regex = new Regex("versao=\"(?<value>[0-9.]{1,})\"", RegexOptions.IgnoreCase);
            xml.versaoLayout = regex.Match(xml.conteudoXml).Groups["value"].Value;


            regex = new Regex(@"\<emit\>.*?\<CNPJ\>(?<value>[0-9]{1,})\</CNPJ\>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            xml.CnpjCpfCodigoEmissor = regex.Match(xml.conteudoXml).Groups["value"].Value;

            regex = new Regex(@"\b(Id=""[A-Z]{1,4}|<ch(NFe|Cte|MDFe)>)(?<value>[0-9]{44})", RegexOptions.IgnoreCase);
            // When no key is found, ChaveAcesso becomes empty, and the Substring below throws an
            // ArgumentOutOfRangeException.
            xml.ChaveAcesso = regex.Match(xml.conteudoXml).Groups["value"].Value;

            // Unlike the import path, 58 maps to MDFE and 65 is not handled. Unmatched codes leave
            // TipoDocumento as it was.
            switch (xml.ChaveAcesso.Substring(20, 2))
            {
                case "55":
                    xml.TipoDocumento = TipoDeDocumento.NFE;
                    break;
                case "57":
                    xml.TipoDocumento = TipoDeDocumento.CTE;
                    break;
                case "58":
                    xml.TipoDocumento = TipoDeDocumento.MDFE;
                    break;
                default:
                    break;
            }
        }
    }
}
