/*
 * Turns text arguments into numbers and forwards them to a fresh ContratoFrete, Parcela or Pedagio
 * object for each call, returning that object's result unchanged. No method catches anything. A
 * value that int.Parse or long.Parse rejects, or an error from the forwarded call, leaves the
 * method as an exception rather than a result. The ContratoFrete methods key a record by group,
 * company and a long sequence. The Parcela methods and most Pedagio methods key by group, company,
 * filial and unidade.
 */
using ObroMex.EDIWS.PEF;
using ObroMex.PEFWS;
using SolreZo.Properties;
using System.Collections.Generic;
using System.ServiceModel;

namespace SolreZo
{
    /// <summary>
    /// Implements IPEF with no fields, so concurrent calls share no state here and each call
    /// depends only on its arguments.
    /// </summary>
    public class PEF : IPEF
    {
        /// <summary>
        /// sequenciaPEF goes through long.Parse while grupo and empresa use int.Parse, so
        /// "3000000000" is accepted as a sequence but would overflow as a group. Under the default
        /// style int.Parse allows surrounding spaces and a sign, so " 7 " becomes 7 and "-1"
        /// becomes -1.
        /// </summary>
        public RetornoWSDrateVio EnviarContratoFrete(string grupo, string empresa, string sequenciaPEF)
        {
            return new ObroMex.EDIWS.PEF.ContratoFrete().EnviarContratoFrete(int.Parse(grupo), int.Parse(empresa), long.Parse(sequenciaPEF));
        }


        public RetornoWSDrateVio EnviarPagamentoAvulso(string grupo, string empresa, string sequenciaPEF)
        {
            return new ObroMex.EDIWS.PEF.ContratoFrete().EnviarPagamentoAvulso(int.Parse(grupo), int.Parse(empresa), long.Parse(sequenciaPEF));
        }


        /// <summary>
        /// usuarioEmissor is parsed as an int, and the list from the forwarded call is returned as
        /// is.
        /// </summary>
        public List<RetornoWSDrateVio> EnviarContratosFretePendentes(string grupo, string empresa, string usuarioEmissor)
        {
            return new ObroMex.EDIWS.PEF.ContratoFrete().EnviarContratosFretePendentes(int.Parse(grupo), int.Parse(empresa), int.Parse(usuarioEmissor));
        }

        /// <summary>
        /// Only the three key values are parsed; motivoCancelamento is passed on as received, with
        /// no trimming or checks.
        /// </summary>
        public RetornoWSDrateVio CancelarContratoFrete(string grupo, string empresa, string sequenciaPEF, string motivoCancelamento)
        {
            return new ObroMex.EDIWS.PEF.ContratoFrete().CancelarContratoFrete(int.Parse(grupo), int.Parse(empresa), long.Parse(sequenciaPEF), motivoCancelamento);
        }

        public RetornoWSDrateVio ConsultarContratoFrete(string grupo, string empresa, string sequenciaPEF)
        {
            return new ObroMex.EDIWS.PEF.ContratoFrete().ConsultarContratoFrete(int.Parse(grupo), int.Parse(empresa), long.Parse(sequenciaPEF));
        }

        public RetornoWSDrateVio AtualizarContratoFrete(string grupo, string empresa, string sequenciaPEF)
        {
            return new ObroMex.EDIWS.PEF.ContratoFrete().AtualizarContratoFrete(int.Parse(grupo), int.Parse(empresa), long.Parse(sequenciaPEF));
        }

        public RetornoWSDrateVio EncerrarContratoFrete(string grupo, string empresa, string sequenciaPEF)
        {
            return new ObroMex.EDIWS.PEF.ContratoFrete().EncerrarContratoFrete(int.Parse(grupo), int.Parse(empresa), long.Parse(sequenciaPEF));
        }

        public RetornoWSDrateVio RetificarContratoFrete(string grupo, string empresa, string sequenciaPEF)
        {
            return new ObroMex.EDIWS.PEF.ContratoFrete().RetificarContratoFrete(int.Parse(grupo), int.Parse(empresa), long.Parse(sequenciaPEF));
        }

        

        public RetornoWSDrateVio AlterarValoresContratoFrete(string grupo, string empresa, string sequenciaPEF)
        {
            return new ObroMex.EDIWS.PEF.ContratoFrete().AlterarValoresContratoFrete(int.Parse(grupo), int.Parse(empresa), long.Parse(sequenciaPEF));
        }

        /// <summary>
        /// pDocumentoViagem is passed through untouched as the fourth argument, after the parsed
        /// contract key.
        /// </summary>
        public RetornoWSDrateVio ContratoFretePDF(string grupo, string empresa, string sequenciaPEF, string pDocumentoViagem)
        {
            return new ObroMex.EDIWS.PEF.ContratoFrete().ContratoFretePDF(int.Parse(grupo), int.Parse(empresa), long.Parse(sequenciaPEF), pDocumentoViagem);
        }

        /// <summary>
        /// situacaoParcela is parsed with int.Parse like the key, so the new status must be sent as
        /// numeric text such as "2".
        /// </summary>
        public RetornoWSDrateVio AlterarSituacaoParcela(string grupo, string empresa, string filial, string unidade, string sequencia, string situacaoParcela)
        {
            return new ObroMex.EDIWS.PEF.Parcela().AlterarSituacaoParcela(int.Parse(grupo), int.Parse(empresa), int.Parse(filial), int.Parse(unidade), int.Parse(sequencia), int.Parse(situacaoParcela));
        }

        public RetornoWSDrateVio PagarParcela(string grupo, string empresa, string filial, string unidade, string sequencia)
        {
            return new ObroMex.EDIWS.PEF.Parcela().PagarParcela(int.Parse(grupo), int.Parse(empresa), int.Parse(filial), int.Parse(unidade), int.Parse(sequencia));
        }

        /// <summary>
        /// usuarioMark is parsed as an int and sent with the four-part key, and the list from
        /// Parcela is returned as is.
        /// </summary>
        public List<RetornoWSDrateVio> PagarParcelasMarcadas(string grupo, string empresa, string filial, string unidade, string usuarioMark)
        {
            return new ObroMex.EDIWS.PEF.Parcela().PagarParcelasMarcadas(int.Parse(grupo), int.Parse(empresa), int.Parse(filial), int.Parse(unidade), int.Parse(usuarioMark));
        }

        public RetornoWSDrateVio ConsultarSituacaoParcela(string grupo, string empresa, string filial, string unidade, string sequencia)
        {
            return new ObroMex.EDIWS.PEF.Parcela().ConsultarSituacaoParcela(int.Parse(grupo), int.Parse(empresa), int.Parse(filial), int.Parse(unidade), int.Parse(sequencia));
        }

        public RetornoWSDrateVio AtualizarSituacaoParcela(string grupo, string empresa, string filial, string unidade, string sequencia)
        {
            return new ObroMex.EDIWS.PEF.Parcela().AtualizarSituacaoParcela(int.Parse(grupo), int.Parse(empresa), int.Parse(filial), int.Parse(unidade), int.Parse(sequencia));
        }

        /// <summary>
        /// Takes only the four-part key and no sequence, unlike the single-Parcela methods above.
        /// </summary>
        public List<RetornoWSDrateVio> AtualizarSituacaoParacelasEmProcessamento(string grupo, string empresa, string filial, string unidade)
        {
            return new ObroMex.EDIWS.PEF.Parcela().AtualizarSituacaoParacelasEmProcessamento(int.Parse(grupo), int.Parse(empresa), int.Parse(filial), int.Parse(unidade));
        }

        /// <summary>
        /// Parsing is mixed: categoriaVeiculo and caminho stay text, while trajeto, idaVolta and
        /// administradora are parsed as ints. The arguments are sent on in the same order as the
        /// parameters.
        /// </summary>
        public RetornoWSRoterizacao BuscarValorValePedagio(string grupo, string empresa, string filial, string unidade, string categoriaVeiculo, string trajeto, string idaVolta, string caminho, string administradora)
        {
            return new ObroMex.EDIWS.PEF.Pedagio().BuscarValorValePedagio(int.Parse(grupo), int.Parse(empresa), int.Parse(filial), int.Parse(unidade), categoriaVeiculo, int.Parse(trajeto), int.Parse(idaVolta), caminho, int.Parse(administradora));
        }

        public RetornoWSRoterizacao IncluirRota(string grupo, string empresa, string filial, string unidade, string trajeto, string administradora)
        {
            return new ObroMex.EDIWS.PEF.Pedagio().IncluirRota(int.Parse(grupo), int.Parse(empresa), int.Parse(filial), int.Parse(unidade), int.Parse(trajeto), int.Parse(administradora));
        }

        /// <summary>
        /// numeroTAG, placa and codigoCadastroFavorecido are passed on exactly as received.
        /// ValePedagio.ConsultarTagPedagio, by contrast, trims them and turns null or empty ones
        /// into null.
        /// </summary>
        public RetornoWSTag ConsultarTagPedagio(string grupo, string empresa, string numeroTAG, string placa, string codigoCadastroFavorecido, string administradora)
        {
            return new ObroMex.EDIWS.PEF.Pedagio().ConsultarTagPedagio(int.Parse(grupo), int.Parse(empresa), numeroTAG, placa, codigoCadastroFavorecido, int.Parse(administradora));
        }

        /// <summary>
        /// Only grupo, empresa, filial, unidade and administradora are parsed. The payee code,
        /// plate, category and tag number go through as text, in parameter order.
        /// </summary>
        public RetornoWSTag IncluirAdesaoTagPedagio(string grupo, string empresa, string filial, string unidade, string codigoCadastroFavorecido, string placa, string categoriaVeiculo, string numeroTAG, string administradora)
        {
            return new ObroMex.EDIWS.PEF.Pedagio().IncluirAdesaoTagPedagio(int.Parse(grupo), int.Parse(empresa), int.Parse(filial), int.Parse(unidade), codigoCadastroFavorecido, placa, categoriaVeiculo, numeroTAG, int.Parse(administradora));
        }

        /// <summary>
        /// codigoCadastro stays text, so leading zeros in it survive, whereas a parsed key such as
        /// "007" becomes 7.
        /// </summary>
        public RetornoWSRoterizacao ConsultarRNTRC(string grupo, string empresa, string filial, string unidade, string codigoCadastro, string administradora)
        {
            return new ObroMex.EDIWS.PEF.Pedagio().ConsultarRNTRC(int.Parse(grupo), int.Parse(empresa), int.Parse(filial), int.Parse(unidade), codigoCadastro, int.Parse(administradora));
        }
    }
}
