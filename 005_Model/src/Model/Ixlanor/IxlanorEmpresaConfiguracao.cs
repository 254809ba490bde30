/*
 * Holds one company's settings row. For IModel, empresa_id alone identifies it. The settings cover
 * cost centers, routes, products, documents, tires, fleet postings and vehicle meter lookups,
 * along with email and attachment options, tax reporting fields, SIM lookup access key and URLs,
 * proxy settings, a certificate serial number and service tokens. Most settings are ints and some
 * are Nullable<int>, so null and 0 are two different states.
 */
using System;
using System.Text;
using Model.Base;

namespace Model.Ixlanor
{
    public class IxlanorEmpresaConfiguracao : IModel
    {
        public IxlanorEmpresaConfiguracao()
        {

        }

        /// <summary>
        /// empresa_id is the only key value. grupo and empresa are separate ints and play no part
        /// in key or keyToString.
        /// </summary>
        public int empresa_id { get; set; }

        public int grupo { get; set; }

        public int empresa { get; set; }

        public int permitirCentroCustoAtivopassivo { get; set; }

        public string urlRelatorio { get; set; }

        public int incluIrParadaTrajetoAutomaticamente { get; set; }

        public int replicarProdutoentreEmpresas { get; set; }

        public int obrigatorioLocalizacaoEmissaoDocumentos { get; set; }

        /// <summary>
        /// Nullable&lt;int&gt; settings like this one start as null, while plain int settings start
        /// at 0. Code that reads them cannot treat the two kinds alike.
        /// </summary>
        public Nullable<int> permitirTransferenciaPneuEmpresa { get; set; }

        public Nullable<int> tiposuCateamentoPneuTransferencia { get; set; }

        public Nullable<int> ratearDocumentos { get; set; }

        public Nullable<int> buscarDescricaoTipoCalculoFrete { get; set; }

        public Nullable<int> utilizarLancamentoTipoFrota { get; set; }

        public Nullable<int> tipoArquivoDigitalCliente { get; set; }

        public int buscarUltimoMarcadorVeiculo { get; set; }

        public int buscaMarcadorAbastecimento { get; set; }

        public string emailEnvioCopia { get; set; }

        public Nullable<int> enviarPdf { get; set; }

        public Nullable<int> enviarXml { get; set; }

        public Nullable<int> enviarPdfXmlSeparado { get; set; }

        public Nullable<int> buscarUltimoMarcadorVeiculoNotaFiscalSimples { get; set; }

        public Nullable<int> buscarUltimoMarcadorVeiculoNotaFiscalSimplesAbastecimentointe { get; set; }

        public Nullable<int> buscarUltimoMarcadorVeiculoNotaFiscalEntrada { get; set; }

        public Nullable<int> buscarUltimoMarcadorVeiculoOrdemServico { get; set; }

        public Nullable<int> buscarUltimoMarcadorVeiculoAcertoViagemProprio { get; set; }

        public Nullable<int> tipoAmbientereiNf { get; set; }

        public string aNomesInicioreiNf { get; set; }

        public string classificacaoTributaria { get; set; }

        public Nullable<int> situacaopjreiNf { get; set; }

        public string exigeeCdreiNf { get; set; }

        public string desoneRacaocprbreiNf { get; set; }

        public string aCordoisencaoMultareiNf { get; set; }

        public string ideefr { get; set; }

        public string cnpjefr { get; set; }

        public int filtroCnpjCpfParaEntrega { get; set; }

        public Nullable<int> solicitarSenhaUsuarioPontoOrdemServico { get; set; }

        public int bloquearEngateCentroCustoDiferente { get; set; }

        public int obrigatorioInssMotoristas { get; set; }

        public int modoContabilizacao { get; set; }

        public Nullable<int> calculoMediaConsumoRefrigeracao { get; set; }

        public string chaveAcessoSim { get; set; }

        public string urlSimConsultasNfe { get; set; }

        public string urlSimConsultassIncrona { get; set; }

        /// <summary>
        /// The proxy is described by four separate fields. Here portaServidorProxy is nullable,
        /// unlike the plain int port in RetGeraDadosMacroRastreadora.
        /// </summary>
        public string enderecoServidorProxy { get; set; }

        public Nullable<int> portaServidorProxy { get; set; }

        public string usuarioServidorProxy { get; set; }

        public string senhaServidorProxy { get; set; }

        public int regraTaxaRestricaoTransito { get; set; }

        public int permitirengatarCavalosTerceirosAgregadosCarretasProprias { get; set; }

        public string numeroSerialCertificadoDigital { get; set; }
        public int permiteAjustarMarcador { get; set; }
        public string tokenAcessoServico { get; set; }
        public string tokenAcessoEvriDex { get; set; }

        /// <summary>
        /// Returns "ID " followed by empresa_id and a trailing ", ". For empresa_id 7 the result is
        /// "ID 7, ".
        /// </summary>
        public string keyToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendFormat("ID {0}, ", this.empresa_id);
            return buf.ToString();
        }

        /// <summary>
        /// Returns a one-element array with empresa_id boxed as an int at index 0. Code that
        /// compares keys across models gets an int here but a long from id-based models such as
        /// XmlSimConsulta.
        /// </summary>
        public object[] key()
        {

            object[] keyValues = new object[1];
            keyValues.SetValue(this.empresa_id, 0);
            return keyValues;
        }
    }
}
