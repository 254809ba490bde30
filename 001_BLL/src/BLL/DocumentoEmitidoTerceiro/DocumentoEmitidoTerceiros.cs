/*
 * Imports electronic document XML, cancels stored XML by access key, and queries a remote service
 * day by day. Importar and consultaDocumento depend on the thread-static grupo, empresa and filial
 * of IxlanorEmpresaConfiguracao. Only validaToken fills those fields, so it must have run on the
 * same thread first. Otherwise the fields hold whatever that thread last stored, or zero if
 * nothing was stored.
 */
using BLL.DocumentoEmitidoTerceiro.WebServiceEvridex;
using Logger;
using Model;
using System;
using System.Runtime;
using System.Web.UI;

namespace BLL.DocumentoEmitidoTerceiro
{
    public class DocumentoTerceiro
    {
        public void Importar(string pConteudoXml)
        {
            XmlDocumentoEletronico retorno = new XmlDocumentoEletronico();

            Model.XmlDocumentoEletronico XmlDocumentoEletronico = new Model.XmlDocumentoEletronico();
            XmlDocumentoEletronico.sequencia = 0;
            // Grupo, Empresa and Filial come from the thread-static fields, so the import is
            // attributed to the company of the last token validated on this thread.
            XmlDocumentoEletronico.Grupo = BLL.Ixlanor.IxlanorEmpresaConfiguracao.grupo;
            XmlDocumentoEletronico.Empresa = BLL.Ixlanor.IxlanorEmpresaConfiguracao.empresa;
            XmlDocumentoEletronico.Filial = BLL.Ixlanor.IxlanorEmpresaConfiguracao.filial;
            XmlDocumentoEletronico.dtinc = DateTime.Now;
            XmlDocumentoEletronico.tipoInclusao = 14;
            XmlDocumentoEletronico.conteudoXml = pConteudoXml;

            retorno.importaXmlDocumentoEletronico(XmlDocumentoEletronico, true);
        }

        public void Cancelar(string pChaveacesso, string pDataCancelamento, Int64? pNumeroProtocolo, string pMotivoCancelamento)
        {
            // Validation runs before the cancel, so a missing XML or an empty date raises
            // ArgumentException before anything changes.
            validaDadosCancelamento(pChaveacesso, pDataCancelamento);

            XmlDocumentoEletronico cancelaXmlDocumentoEletronico = new XmlDocumentoEletronico();

            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it cannot read. The protocol number may be null and is passed through
            // unchanged.
            cancelaXmlDocumentoEletronico.cancelaXml(pChaveacesso, Convert.ToDateTime(pDataCancelamento), pNumeroProtocolo, pMotivoCancelamento);
        }

        /// <summary>
        /// Checks first that XML exists for the key and then that a date was given, throwing
        /// ArgumentException at the first failure. A whitespace-only date passes here and then
        /// fails in Convert.ToDateTime.
        /// </summary>
        public void validaDadosCancelamento(string pChaveacesso, string pDataCancelamento)
        {
            XmlDocumentoEletronico XmlDocumentoEletronico = new XmlDocumentoEletronico();
            if (!XmlDocumentoEletronico.verificaExisteXml(pChaveacesso))
            {
                throw new ArgumentException("Não foi encontrado XML da chave de acesso " + pChaveacesso + " para cancelamento");
            }

            if (string.IsNullOrEmpty(pDataCancelamento))
            {
                throw new ArgumentException("Data de cancelamento não informada para chave de acesso " + pChaveacesso);
            }
        }

        /// <summary>
        /// Posts one consultaDocumentosPorData request for each day from pDataInicial to pDataFinal
        /// inclusive. It stops and returns at the first day whose call or JSON reply fails, and
        /// otherwise returns the last day's result. For example, equal start and end dates run the
        /// loop once. An end date before the start date runs it zero times and returns an empty
        /// result with erro false.
        /// </summary>
        public retornoWsEvridex consultaDocumento(string pToken, string pCnpjFilial, string pDataInicial, string pDataFinal)
        {
            retornoWsEvridex retorno = new retornoWsEvridex();
            DateTime datainicial = Convert.ToDateTime(pDataInicial);
            DateTime datafinal = Convert.ToDateTime(pDataFinal);
            String urlws = Logger.Logger.buscaParametro("urlEvriDex");
            BLL.Ixlanor.IxlanorEmpresaConfiguracao bllIxlanorEmpresaConfiguracao = new BLL.Ixlanor.IxlanorEmpresaConfiguracao();
            // The parameterless select filters on the thread-static grupo and empresa. If no row
            // matches, reading tokenAcessoEvriDex below throws NullReferenceException.
            Model.Ixlanor.IxlanorEmpresaConfiguracao modelIxlanorEmpresaConfiguracao = bllIxlanorEmpresaConfiguracao.select();
            WebServiceEvridex.conexao pconn = new WebServiceEvridex.conexao();
            // The headers are added once to a single conexao shared by all days, because addHeader
            // throws if the same key is added twice.
            pconn.addHeader("client_id", pCnpjFilial);
            pconn.addHeader("client_secret", modelIxlanorEmpresaConfiguracao.tokenAcessoEvriDex);

            for (DateTime dataconsulta = datainicial; dataconsulta <= datafinal; dataconsulta += TimeSpan.FromDays(1.0))
            {
                BodyEnvio Modelenvio = new BodyEnvio();
                dataConsulta Modeldata = new dataConsulta();
                // Only the inner dataConsulta is sent, which serializes as {"data":"yyyyMMdd"}.
                Modeldata.data = dataconsulta.ToString("yyyyMMdd");
                Modelenvio.data = Modeldata;

                try
                {
                    retorno = pconn.TransmitirEvriDex(Modelenvio.data, "consultaDocumentosPorData", urlws);

                    if (retorno.erro == true)
                    {
                        return retorno;
                    }

                    // A successful HTTP status can still carry success false in the body, and that
                    // message then becomes the error. Invalid JSON makes Deserialize throw, and
                    // the catch rethrows the exception unchanged.
                    var jsonRetorno = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<retornoWsConsultaDocumento>(retorno.jsonRetorno);

                    if (!jsonRetorno.success)
                    {
                        retorno.mensagem = jsonRetorno.message;
                        retorno.erro = true;
                    }

                    if (retorno.erro == true)
                    {
                        return retorno;
                    }
                }
                catch
                {
                    throw;
                }
            }

            return retorno;
        }
    }
}
