/*
 * Serves the document API: BuscarDocumentos is the request shape, retornoWsDocumento is the reply,
 * and ConsultaDocumentos asks BLL.API.Documento.geraEnvio for the documents and wraps them. Any
 * exception is logged and reported through erro and mensagem rather than thrown, so the caller
 * always receives a reply object.
 */
using System;
using System.Collections.Generic;

namespace ObroMex.ApiDocumento
{
    /// <summary>O pedido da API de documentos.</summary>
    public class BuscarDocumentos
    {
        /// <summary>
        /// These are nullable so that a field absent from the request stays null instead of
        /// becoming 0.
        /// </summary>
        public int? filial { get; set; }
        public int? unidade { get; set; }
        public int? tipodocumento { get; set; }
        public string datainicial { get; set; }
        public string datafinal { get; set; }
        public List<string> chaveacesso { get; set; }
    }

    /// <summary>A resposta da API de documentos.</summary>
    public class retornoWsDocumento
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public List<BLL.API.DadosEnvio.Documento> documentos { get; set; }
    }

    public class Documentos
    {
        /// <summary>Os documentos da empresa do token Bearer validado (BLL.Ixlanor.IxlanorEmpresaConfiguracao.validaToken).</summary>
        public retornoWsDocumento ConsultaDocumentos(int filial, int unidade, string dataInicial, string dataFinal, int tipoDocumento, List<string> chaveAcesso)
        {
            retornoWsDocumento retorno = new retornoWsDocumento();
            try
            {
                // grupo and empresa are not parameters; they are read through the type
                // BLL.Ixlanor.IxlanorEmpresaConfiguracao, which is shared state, so the token
                // check named in the summary has to run first. Only the documentos list of
                // geraEnvio's result is kept.
                retorno.documentos = new BLL.API.Documento().geraEnvio(BLL.Ixlanor.IxlanorEmpresaConfiguracao.grupo, BLL.Ixlanor.IxlanorEmpresaConfiguracao.empresa,
                    filial, unidade, dataInicial, dataFinal, tipoDocumento, chaveAcesso).documentos;
                retorno.erro = false;
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
                // On failure documentos stays null and mensagem carries the exception text; on
                // success mensagem stays null.
                retorno.erro = true;
                retorno.mensagem = e.Message;
            }
            return retorno;
        }
    }
}
