/*
 * Turns request parameters into a LayoutLote: it parses the two date strings, checks that either
 * dates or access keys were given, then hands everything to DadosEnvio.Lote.gerar.
 */
using BLL.API.DadosEnvio;
using Model.Enums;
using System;
using System.Collections.Generic;

namespace BLL.API
{
    public class Documento
    {

        public LayoutLote geraEnvio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pDataInicial, 
                                    string pDataFinal, int pTipoDocumento, List<string> pChaveacesso)
        {
            LayoutLote layoutLote = new LayoutLote();
            try
            {

                // Both dates are parsed before validation, so a malformed date string throws from
                // Convert.ToDateTime before validaParametros runs.
                DateTime? dtInicial = ConvertDate(pDataInicial);
                DateTime? dtFinal = ConvertDate(pDataFinal);

                validaParametros(pGrupo, pEmpresa, pFilial, pUnidade, dtInicial, dtFinal, pTipoDocumento, pChaveacesso);

                BLL.API.DadosEnvio.Lote lote = new DadosEnvio.Lote();

                layoutLote = lote.gerar(pGrupo, pEmpresa, pFilial, pUnidade, dtInicial, dtFinal, pTipoDocumento, pChaveacesso);



            }
            catch (Exception)
            {

                throw;
            }

            return layoutLote;
        }


        public void validaParametros(int grupo, int empresa, int filial, int unidade, DateTime? dataInicial,
            DateTime? dataFinal, int tipoDocumento, List<string> chaveacesso)
        {
            string mensagem = "";
            // The null-conditional makes the first test false instead of throwing on a null list,
            // and the second test then catches null. Dates are required only without keys, so with
            // one key and no dates the call passes.
            if (chaveacesso?.Count == 0 || chaveacesso == null)
            {
                if (dataInicial == null || dataFinal == null)
                {
                    mensagem = "Data inicial/final é obrigatório quando não informado chave de acesso";
                }
            }
            
            if (!string.IsNullOrEmpty(mensagem))
            {
                throw new ArgumentException(mensagem);
            }
        }


        public DateTime? ConvertDate(string pData)
        {
            // Null or empty text gives null, and any other text is parsed using the current
            // culture's date rules.
            return !string.IsNullOrEmpty(pData) ? Convert.ToDateTime(pData) : (DateTime?)null;
        }

    }
}
