/*
 * Holds one record of per-company settings as a flat set of public auto-properties, identified by
 * the pair grupo and empresa_id. The class does no validation, computation or persistence itself:
 * each value is whatever the caller assigns, and unassigned members keep their C# defaults, which
 * are 0 for int and null for nullable types and strings. Only two methods carry logic. keyToString
 * renders the identifying pair as text, and key returns the same pair as an object array in a
 * fixed order, so the two must change together if the identity ever gains or loses a member.
 */
using Model.Base;
using System;
using System.Text;

namespace Model
{
    /// <summary>
    /// Implements IModel; apart from the property set, the only members with behavior are
    /// keyToString and key at the end of the class.
    /// </summary>
    public class EmpresaConfiguracao : IModel
    {
        /// <summary>
        /// The constructor is empty and initializes nothing, so a fresh instance has grupo and
        /// empresa_id both 0 and reports the key (0, 0) until the caller sets them.
        /// </summary>
        public EmpresaConfiguracao()
        {

        }

        /// <summary>
        /// This is the first part of the identifying pair: key places it at index 0, and
        /// keyToString prints it first, after the word Grupo.
        /// </summary>
        public int grupo { get; set; }

        /// <summary>
        /// This is the second part of the identifying pair, placed at index 1 by key. Together with
        /// grupo it is the only data the two methods below read.
        /// </summary>
        public int empresa_id { get; set; }

        /// <summary>
        /// This date is nullable, so null means no timestamp was assigned; nothing in this class
        /// sets dtinc or dtAlt automatically.
        /// </summary>
        public DateTime? dtinc { get; set; }

        public DateTime? dtAlt { get; set; }

        /// <summary>
        /// Like most int settings here, this is non-nullable and reads 0 when never assigned, so a
        /// missing value cannot be told apart from an explicit 0. The int? members further down can
        /// make that distinction.
        /// </summary>
        public int codificarProdutoAutomaticamente { get; set; }

        /// <summary>
        /// The decimal? percentage values that follow are stored as given, with no range check and
        /// no scaling here, so how a value such as 5 is interpreted is left entirely to the code
        /// that reads it.
        /// </summary>
        public decimal? percIcmsPlanilhaRentabilidade { get; set; }

        public decimal? percPisProprioRentabilidade { get; set; }

        public decimal? percCofinsProprioRentabilidade { get; set; }

        public decimal? percPisTerceiroJuridicoRentabilidade { get; set; }

        public decimal? percCofinsTerceiroJuridicoRentabilidade { get; set; }

        public decimal? percPisTerceiroFisicoRentabilidade { get; set; }

        public decimal? percCofinsTerceiroFisicoRentabilidade { get; set; }

        public decimal? percFinanceiroRentabilidade { get; set; }

        public decimal? percSestSenatRentabilidade { get; set; }

        public decimal? percInssEmpresaRentabilidade { get; set; }

        /// <summary>
        /// comissaoSobre and pisCofinsSobre are plain ints whose allowed values are neither defined
        /// nor checked here; any int, including a negative one, can be stored.
        /// </summary>
        public int comissaoSobre { get; set; }

        public int pisCofinsSobre { get; set; }

        public int buscarPedagio { get; set; }

        public int informarNaturezaMercadoria { get; set; }

        public int informarEspecieMercadoria { get; set; }

        public int validarInss { get; set; }

        public int ignorarRestricaoDataContabil { get; set; }

        public int obrigatorioSegmentoCadastro { get; set; }

        public DateTime? dtRestricaoContabil { get; set; }

        public int selecionarColunaBrowseCadastro { get; set; }

        /// <summary>
        /// In this nullable count, null and 0 are distinct values. This class never derives
        /// dtUltimoBloqueioContabilidade from it, or the reverse; each is set independently.
        /// </summary>
        public int? quantidadeDiasBloquearContabilidadeAposViradaMes { get; set; }

        public DateTime? dtUltimoBloqueioContabilidade { get; set; }

        public int respeitarCidadesAtendidas { get; set; }

        public int ativarReguaAlfabeticaCadastro { get; set; }

        /// <summary>
        /// corCampoSelecionador, corCampoSelecionadog and corCampoSelecionadob are three
        /// independent int? values; nothing here bounds them or requires that all three be set
        /// together.
        /// </summary>
        public int? corCampoSelecionador { get; set; }

        public int? corCampoSelecionadog { get; set; }

        public int? corCampoSelecionadob { get; set; }

        public int checarDuplicidadeUtilizacaoInss { get; set; }

        public DateTime? dtCalculoBalancete { get; set; }

        public DateTime? dtCalculoBalanceteFilial { get; set; }

        public DateTime? dtCalculoBalanceteUnidade { get; set; }

        public DateTime? dtCalculoBalanceteCentroCusto { get; set; }

        public int utilizarTabelaPadrao { get; set; }

        public string chaveMapa { get; set; }

        public int obrigatorioDocumentoBo { get; set; }

        public int excluirSabado { get; set; }

        public int excluirDomingo { get; set; }

        public int excluirFeriado { get; set; }

        public int diminuirDiaCargasExta { get; set; }

        /// <summary>
        /// The user name and the password on the next member are plain string properties; this
        /// class applies no encoding or transformation, so they hold exactly what the caller
        /// stored.
        /// </summary>
        public string usuarioRastreamentoVeiculo { get; set; }

        public string senhaRastreamentoVeiculo { get; set; }

        public int aumentarDiaCargaQuimica { get; set; }

        public int modoContabilizacao { get; set; }

        public int? quantidadeDiasBloquearComissaoAposViradaMes { get; set; }

        public int? quantidadeDiasBloquearComposicaoAposViradaMes { get; set; }

        public int? quantidadeDiasBloquearCustoAposViradaMes { get; set; }

        public int? quantidadeDiasBloquearSeguroAposViradaMes { get; set; }

        public DateTime? dtUltimoBloqueioComissao { get; set; }

        public DateTime? dtUltimoBloqueioComposicao { get; set; }

        public DateTime? dtUltimoBloqueioCusto { get; set; }

        public DateTime? dtUltimoBloqueioSeguro { get; set; }

        public int considerarDiaCarregamento { get; set; }

        public int utilizarPrazoEntrega { get; set; }

        public int obrigatorioInformarContabilizacaoProduto { get; set; }

        public int validarNumeroContainer { get; set; }

        public int obrigatorioInformarCoberturaSeguradoraMotoristasNaoFuncionarios { get; set; }

        public int permitirengatarCavalosTerceirosAgregadosCarretasProprias { get; set; }

        public int obrigatorioInssMotoristas { get; set; }

        public int buscarLocalizacaoVeiculo { get; set; }

        /// <summary>
        /// URL and connection strings are kept as raw text with no parsing or format check, so any
        /// string, including null or empty, can be assigned.
        /// </summary>
        public string urlWebServiceDocumentoEletronico { get; set; }

        public string chaveAcessoWebServiceDocumentoEletronico { get; set; }

        public string nomeOdbcDocumentoEletronico { get; set; }

        public string nomeBancoDocumentoEletronico { get; set; }

        public string usuarioDocumentoEletronico { get; set; }

        public string senhaDocumentoEletronico { get; set; }

        public string hostBancoDocumentoEletronico { get; set; }

        /// <summary>
        /// In this nullable count, null and 0 remain distinct, and no lower or upper bound is
        /// applied.
        /// </summary>
        public int? quantidadeUnidadesPodemAtenderCidade { get; set; }

        public string numeroSerialCertificadoDigital { get; set; }

        public int utilizaServicoRotasApisul { get; set; }

        public int utilizaServicoTransponderApisul { get; set; }

        public int? codigoClienteApisul { get; set; }

        public int considerarVeiculoProprioOutraEmpresaGrupo { get; set; }

        public int ativarVerificacaoLimiteCredito { get; set; }


        /// <summary>
        /// The default credit limits are two separate decimal? members, this one and
        /// valorPadraoLimiteCreditoPessoaJuridica further down; null leaves a limit unset rather
        /// than zero.
        /// </summary>
        public decimal? valorPadraoLimiteCreditoPessoaFisica { get; set; }

        /// <summary>
        /// The four name strings with suffixes a to d are separate properties with no array or
        /// index tying them together, so each must be read and written by name.
        /// </summary>
        public string nomeValorFreteFormulaa { get; set; }

        public string nomeValorFreteFormulab { get; set; }

        public string nomeValorFreteFormulac { get; set; }

        public string nomeValorFreteFormulad { get; set; }

        public int permitirLiberarNaturezaMercadoriaCliente { get; set; }

        public int utilizarCoberturaSeguradora { get; set; }

        /// <summary>
        /// The proxy address and portaServidorProxy are stored separately. The port is int?, so an
        /// absent port is null, and no range such as 1 to 65535 is enforced here.
        /// </summary>
        public string enderecoServidorProxy { get; set; }

        public int? portaServidorProxy { get; set; }

        public string usuarioServidorProxy { get; set; }

        public string senhaServidorProxy { get; set; }

        /// <summary>
        /// The sequenciaPadraoBusca members are plain ints defaulting to 0; nothing here requires
        /// them to be distinct from each other or ordered relative to each other.
        /// </summary>
        public int sequenciaPadraoBuscaUf { get; set; }

        public int sequenciaPadraoBuscaCidade { get; set; }

        public int sequenciaPadraoBuscaRegiao { get; set; }

        public int sequenciaPadraoBuscaCidadeRegiao { get; set; }

        public int sequenciaPadraoBuscaFilialUnidade { get; set; }

        public int sequenciaPadraoBuscaFilialUnidadeRegiao { get; set; }

        public int sequenciaPadraoBuscaCidadeBairro { get; set; }

        public int? tamanhoMaximoArquivoDigital { get; set; }

        public decimal? valorPadraoLimiteCreditoPessoaJuridica { get; set; }

        /// <summary>
        /// Members ending in _id hold int? references by number only: no related object is loaded
        /// or checked, and null means no reference.
        /// </summary>
        public int? tipoArquivoDigitalFotoOcorrenciaRastreamento_id { get; set; }

        public int? tipoArquivoDigitalAssinaturaOcorrenciaRastreamento_id { get; set; }

        public int informarBairro { get; set; }

        public int utilizarDemonstracaoContabilSped { get; set; }

        public int enviarEmailAtualizacaoRotograma { get; set; }

        public int enviarEmailRotogramaAtrasado { get; set; }

        public string assuntoEmailAtualizacaoRotograma { get; set; }

        public string textoEmailAtualizacaoRotograma { get; set; }

        public int? tipoContatoEmailAtualizacaoRotograma_id { get; set; }

        public int enviarEmailAtualizacaoRotogramaRemetente { get; set; }

        public int enviarEmailAtualizacaoRotogramaDestinatario { get; set; }

        public int enviarEmailAtualizacaoRotogramaConsignatario { get; set; }

        public int enviarEmailAtualizacaoRotogramaRedespacho { get; set; }

        public string emailAdicionalAtualizacaoRotograma { get; set; }

        public string assuntoEmailRotogramaAtrasado { get; set; }

        public string textoEmailRotogramaAtrasado { get; set; }

        public int? tipoContatoEmailRotogramaAtrasado_id { get; set; }

        public int enviarEmailRotogramaAtrasadoRemetente { get; set; }

        public int enviarEmailRotogramaAtrasadoDestinatario { get; set; }

        public int enviarEmailRotogramaAtrasadoConsignatario { get; set; }

        public int enviarEmailRotogramaAtrasadoRedespacho { get; set; }

        public string emailAdicionalRotogramaAtrasado { get; set; }

        public int? tempoIntervaloEnvioEmailRotogramaAtrasado { get; set; }

        public int considerarCotacaoFreteLimitecRetido { get; set; }

        public int modoConferenciaCarregamentoTransferencia { get; set; }

        public int modoConferenciaDesCarregamentoColeta { get; set; }

        public int modoConferenciaDesCarregamentoTransferencia { get; set; }

        public int modoConferenciaCarregamentoEntrega { get; set; }

        public int utilizaAcertoComissaoVendedores { get; set; }

        public string urlWebServiceDocumentoEletronicoHomologacao { get; set; }

        public int obrigatorioInformarTelefoneCadastro { get; set; }

        public int? utilizaServicoMonitoramentoApisul { get; set; }

        public int? utilizaServicoTeleMonitoramentoApisul { get; set; }

        public int? quantidadeMinutosTeleMonitoramentoApisul { get; set; }

        public int? tipoRotaApisul { get; set; }

        public int? utilizaInboundApisul { get; set; }

        public int? utilizaMultiplosDestinatariosApisul { get; set; }

        /// <summary>
        /// The certificate validity date and the day count on the next member are independent
        /// values; no expiry check is computed from them in this class.
        /// </summary>
        public DateTime? dtValidadeCertificadoDigital { get; set; }

        public int? quantidadeDiasValidarCertificadoDigital { get; set; }

        public int utilizarGoogleMapsPremier { get; set; }

        public int atualizarDocumentosPelvivioTracert { get; set; }

        public string chaveAssinaturaUrl { get; set; }

        public int tipoContaPermitidoParametrosRentabilidade { get; set; }

        public int? regimeApuracaoPisCofins { get; set; }

        public int? regimeApuracaoIrpj { get; set; }

        public int embutirIcmSPedagioPadrao { get; set; }

        public int utilizarCalculoFretePosicaoGeografica { get; set; }

        public int obrigatorioInformarNcm { get; set; }

        public int? classificacaoTributosFederais { get; set; }

        public int? reduzidoMutuoAberto_id { get; set; }

        public int? historicoMutuoAberto_id { get; set; }

        public int utilizarValoresOrdensServicoExterna { get; set; }

        public int? criterioEscrituracao { get; set; }

        public int informarPrecoVendaManualmente { get; set; }

        public int utilizaFileLogic { get; set; }

        public int checarDuplicidadeUtilizacaoPis { get; set; }

        public int controlarDataVigenciaTabelaFrete { get; set; }

        public int obrigatorioSituacaoTributaria { get; set; }

        public int checarDuplicidadeNotaFiscalEntrada { get; set; }

        public int nomeMaeObrigatorio { get; set; }

        public int numeroPisObrigatorio { get; set; }

        public int? inutilizarDocumentoEletronicoAposRejeicao { get; set; }

        public int? consultarStatusServicoDocumentoEletronico { get; set; }

        public int? quantidadeDiasValidarCertificadoDigitalPef { get; set; }

        public string numeroSerialCertificadoDigitalPef { get; set; }

        public DateTime? dtValidadeCertificadoDigitalPef { get; set; }

        public string urlWebServicePef { get; set; }

        /// <summary>
        /// Despite its _id suffix, this member is a string, unlike the int? _id members elsewhere
        /// in the class.
        /// </summary>
        public string cnpjContratoApisul_id { get; set; }

        public int validarDocumentoEletronicoEmitIdoTerceiros { get; set; }

        public int metodoApropriacaoCreditosPisCofins { get; set; }

        public int tipoContribuicaoApropriadaPeriodoPisCofins { get; set; }

        public string chaveAcessoSim { get; set; }

        public string emailRetornoDocumentoEletronico { get; set; }

        public DateTime? validadeCertificadoDigitalA1 { get; set; }

        public string emailResponsavelti { get; set; }

        public int modoConferenciaCarregamentoCarregamento { get; set; }

        /// <summary>
        /// The TimeSpan? durations are stored unchanged; null means unset, and nothing here rejects
        /// a negative span or one longer than a day.
        /// </summary>
        public TimeSpan? tempoEmDirecao { get; set; }

        public TimeSpan? tempodeDescanso { get; set; }

        public TimeSpan? tempoIntervaloInterJornada { get; set; }

        public TimeSpan? tempoIntervalointraJornada { get; set; }

        public TimeSpan? tempoDescansoSemanal { get; set; }

        public int validarTempoInterJornadaEmissaoManifesto { get; set; }

        public int conferirIntervaloEtiquetaAutomaticamente { get; set; }

        public int? manifestoComporConferenciacColetaDistribuicao { get; set; }

        public int? demonstracaoContabil { get; set; }

        public int? utilizarControleOrcamentario { get; set; }

        public int abastecimentoInternoAtualizarPneus { get; set; }

        public int ordemServicoAtualizarPneus { get; set; }

        public int? manifestoAtualizarPneus { get; set; }

        public int notaFiscalSimplesAtualizarPneus { get; set; }

        public int acertoViagemProprioAtualizarPneus { get; set; }

        public int portariaAtualizarPneus { get; set; }

        public int? marcacaoRodadaDiaria { get; set; }

        /// <summary>
        /// Each numbered color is a separate int? member, and none is derived from another; an
        /// unset color is null.
        /// </summary>
        public int? corPneuPrimeiraVida { get; set; }

        public int? corPneuSegundaVida { get; set; }

        public int? corPneuTerceiraVida { get; set; }

        public int? corPneuQuartaVida { get; set; }

        public int? corPneuQuintaVida { get; set; }

        public int? corPneusExtaVida { get; set; }

        public int obrigatorioDistritoRegialUnidade { get; set; }

        public int regraTaxaRestricaoTransito { get; set; }

        public int? efetuarLogEtag { get; set; }

        public int sequenciaPadraoBuscaCnpjCpfCodigo { get; set; }

        public int sequenciaPadraoBuscaNaturezaMercadoria { get; set; }

        public int sequenciaPadraoBuscaTipoCarga { get; set; }

        public int sequenciaPadraoBuscaTipoFrete { get; set; }

        public int sequenciaPadraoBuscaCapacidadeCarga { get; set; }

        public int sequenciaPadraoBuscarota { get; set; }

        public int? obrigarLocacaoVeiculoAgregado { get; set; }

        public int? digitoVerificadorEtag { get; set; }

        /// <summary>
        /// This date is paired by name with digitoVerificadorEtag above. Both are nullable, and
        /// this class does not compare or combine them.
        /// </summary>
        public DateTime? dtCorteDigitoVerificadorEtag { get; set; }

        public int horarioFinalizAcaoConferenciaColetaEDistribuicao { get; set; }

        public int? optanterefis { get; set; }

        public int? optantepaes { get; set; }

        public int? formaTributacaoEcf { get; set; }

        public int? operacaoExterior { get; set; }

        public int? participacoesExterior { get; set; }

        public int? doAcaoCampanhasEleitorais { get; set; }

        public int? partiCipAcaoMetodoequiValenCiaPatrimonial { get; set; }

        public int? efetuouVendaExportadoraFimExploRacao { get; set; }

        public int? recebimentoExterior { get; set; }

        public int? ativosExterior { get; set; }

        public int? pjComercialExportadora { get; set; }

        public int? pagamentoExterior { get; set; }

        public int? rendimentosrelAtivosServicosJurosbrasilExterior { get; set; }

        public int? pagamentosRemessasbrasilExterior { get; set; }

        public int? poloIndustrialmanaus { get; set; }

        public int? livrecomercio { get; set; }

        public int? metodoAvaliAcaoEstoque { get; set; }

        public int utilizalei13103JornadaMotorista { get; set; }

        public string urlPortal { get; set; }

        public string urlrenleren { get; set; }

        public int? permitirVeiculoSemMotoristaPadrao { get; set; }

        public int? tiposEscrituracaoEcf { get; set; }

        public DateTime? dtInicioCalcularpartilhaIcms { get; set; }

        /// <summary>
        /// There is one decimal? per year suffix, 2015 through 2019. A year outside that range has
        /// no member, and each value is read and written independently.
        /// </summary>
        public decimal? percpartilhaIcmsUfterMinoPrestacao2015 { get; set; }

        public decimal? percpartilhaIcmsUfterMinoPrestacao2016 { get; set; }

        public decimal? percpartilhaIcmsUfterMinoPrestacao2017 { get; set; }

        public decimal? percpartilhaIcmsUfterMinoPrestacao2018 { get; set; }

        public decimal? percpartilhaIcmsUfterMinoPrestacao2019 { get; set; }

        public DateTime? dtInicioCalcularFundoCombatepobreza { get; set; }

        public TimeSpan? tempoDirecaoContinua { get; set; }

        public TimeSpan? horasExtrasPermitidoJornada { get; set; }

        /// <summary>
        /// The descricaoTipoJornada strings are independent text values; nothing here checks them
        /// for uniqueness or for non-empty content.
        /// </summary>
        public string descricaoTipoJornadaInicioDEDirecao { get; set; }

        public string descricaoTipoJornadaParadaParaDescanso { get; set; }

        public string descricaoTipoJornadaParadaParaIntervalo { get; set; }

        public string descricaoTipoJornadaParadaParaEspera { get; set; }

        public string descricaoTipoJornadareInicioDeViagem { get; set; }

        public string descricaoTipoJornadaFimDeJornada { get; set; }

        public string descricaoTipoJornadaInicioDeJornada { get; set; }

        public string descricaoTipoJornadaFimDEDirecao { get; set; }

        public string descricaoTipoJornadaParadaParaAbastecimento { get; set; }

        public int? diffcontEcf { get; set; }

        public int? indAliquotaCsllEcf { get; set; }

        public string urlSimConsultas { get; set; }

        public int? considerarCrtsEfdcontribuicoes { get; set; }

        public int sequenciaPadraoBuscaCaracteristicaVeiculo { get; set; }

        public int? pelvivioMobileUtilizaRastreamento { get; set; }

        public int? pelvivioMobileOpcaoRastreamento { get; set; }

        /// <summary>
        /// The token string is stored as assigned, like the other credential strings in this class.
        /// </summary>
        public string tokenAcessoServico { get; set; }

        /// <summary>
        /// Builds a readable form of the key from grupo and empresa_id only. For grupo 1 and
        /// empresa_id 7 the result is "Grupo 1, Empresa 7, ", including the trailing comma and
        /// space, so any caller that displays or compares it gets that suffix too.
        /// </summary>
        public string keyToString()
        {
            StringBuilder strKeys = new StringBuilder();

            // The order here, grupo then empresa_id, matches the index order used by key.
            strKeys.AppendFormat("Grupo {0}, ", this.grupo);
            strKeys.AppendFormat("Empresa {0}, ", this.empresa_id);

            return strKeys.ToString();
        }

        /// <summary>
        /// Returns the identifying pair as a new two-element array on each call, with grupo at
        /// index 0 and empresa_id at index 1, both boxed as int. For grupo 1 and empresa_id 7 it
        /// yields {1, 7}; a fresh instance yields {0, 0}.
        /// </summary>
        public object[] key()
        {
            var objArray = new object[2];

            // Swapping these indexes would change the meaning of every key read by position, and
            // would also break the order match with keyToString.
            objArray.SetValue(this.grupo, 0);
            objArray.SetValue(this.empresa_id, 1);
            return objArray;
        }


    }
}
