/*
 * Builds a batch by copying each row that the repository returns for the filters into a Documento.
 * The tax part is filled from the same row, and the cost list from a second query keyed by that
 * row's identifiers. The copying is done by JSON round-trips that match property names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.API.DadosEnvio
{
    /// <summary>Monta o lote da API de documentos: os documentos da função ixlanor.fnc_api_documento, com impostos e custos.</summary>
    public class Lote
    {
        /// <summary>
        /// DateParseHandling.None keeps date-shaped strings as their exact text instead of letting
        /// Json.NET parse and reformat them into another layout.
        /// </summary>
        private static readonly JsonSerializerSettings textoComoTexto = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        public LayoutLote gerar(int grupo, int empresa, int filial, int unidade, DateTime? dataInicial, DateTime? dataFinal, int tipoDocumento, List<string> chaveacesso)
        {
            // The list starts empty, so when no rows come back the batch has zero documents rather
            // than null.
            LayoutLote layoutLote = new LayoutLote { documentos = new List<Documento>() };
            using (DAL.Repositorio.Conhecimento conhecimento = new DAL.Repositorio.Conhecimento())
            {
                foreach (Model.FuncaoSchema.Ixlanor.ApiDocumento apiDocumento in conhecimento.apiDocumento(grupo, empresa, filial, unidade, dataInicial, dataFinal, tipoDocumento, chaveacesso))
                {
                    string json = JsonConvert.SerializeObject(apiDocumento);
                    Documento documento = JsonConvert.DeserializeObject<Documento>(json, textoComoTexto);
                    documento.imposto = JsonConvert.DeserializeObject<Imposto>(json, textoComoTexto);
                    // One cost query per document runs on the same open repository, so it must
                    // happen inside the using block before disposal.
                    documento.custo = conhecimento.apiDocumentoCustos(apiDocumento.grupo, apiDocumento.empresa, apiDocumento.filial, apiDocumento.unidade,
                            apiDocumento.diferenciadornumero, apiDocumento.serie, apiDocumento.numero, apiDocumento.tipodocumento)
                        .Select(custo => JsonConvert.DeserializeObject<Custo>(JsonConvert.SerializeObject(custo), textoComoTexto)).ToList();
                    layoutLote.documentos.Add(documento);
                }
            }
            return layoutLote;
        }
    }
}
