using Model.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{
    /// <summary>
    /// Objeto de negócio que representa a tabela CADASTROVINCULOPARAMETROTIPODOCUMENTO.
    /// </summary>
    public class CadastroVinculoParametroTipoDocumento : IModel
    {

        ///<summary>
        /// Construtor.
        /// </summary> 
        public CadastroVinculoParametroTipoDocumento()
        { }

        /// <summary>
        /// Propriedade correspondente ao campo GRUPO.
        /// </summary>        
        public int grupo { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo EMPRESA.
        /// </summary>        
        public int empresa { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CNPJCPFCODIGO.
        /// </summary>        
        public string cnpjCpfCodigo { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo VINCULO_ID.
        /// </summary>        
        public int vinculo_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo TIPODOCUMENTO_ID.
        /// </summary>        
        public int tipoDocumento_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DTINC.
        /// </summary>        
        public Nullable<DateTime> dtinc { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DTALT.
        /// </summary>        
        public Nullable<DateTime> dtAlt { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DIGITARITENSNOTAFISCAL.
        /// </summary>        
        public Nullable<int> digitarItensNotaFiscal { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo UTILIZARNOTAFISCALMAE.
        /// </summary>        
        public Nullable<int> utilizarNotaFiscalMae { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PERCACRESCIMOCOMISSAOAGREGADO.
        /// </summary>        
        public Nullable<decimal> percacrescimoComissaoAgregado { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo FATURARAUTOMATICO.
        /// </summary>        
        public Nullable<int> faturarAutomatico { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NATUREZAMERCADORIA.
        /// </summary>        
        public string naturezaMercadoria { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo ESPECIEMERCADORIA.
        /// </summary>        
        public string especieMercadoria { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo MENSAGEMPADRAOEMISSAO.
        /// </summary>        
        public string mensagemPadraoEmissao { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo LEMBRETEEMISSAO.
        /// </summary>        
        public string lembreteEmissao { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CALCULARSEGURORCTRC.
        /// </summary>        
        public Nullable<int> calcularSeguroRctrc { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CALCULARSEGURORCFDC.
        /// </summary>        
        public Nullable<int> calcularSeguroRcfdc { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PAGADORFRETE.
        /// </summary>        
        public Nullable<int> pagadorFrete { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo LIMINARICMSNAODIFERIDO.
        /// </summary>        
        public Nullable<int> liMinarIcmsNaoDiferido { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo POSSUIREGIMEESPECIALICMS.
        /// </summary>        
        public Nullable<int> possuiregimeEspecialIcms { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo ICMSFRETE.
        /// </summary>        
        public Nullable<int> icmsFrete { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo SUBSTITUICAOTRIBUTARIA.
        /// </summary>        
        public Nullable<int> substituicaoTributaria { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PADRAOEDIGERARDOCUMENTO_ID.
        /// </summary>        
        public Nullable<int> padraoEdiGerarDocumento_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARNOTAFISCALSERVICO.
        /// </summary>        
        public Nullable<int> gerarNotaFiscalServico { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PERCADICIONALCARGAEXPRESSA.
        /// </summary>        
        public Nullable<decimal> percAdicionalCargaExpressa { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PERCADICIONALGENERICO.
        /// </summary>        
        public Nullable<decimal> percAdicionalGenerico { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PERCADICIONALCARGAFRACIONADA.
        /// </summary>        
        public Nullable<decimal> percAdicionalCargafracionada { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEPASTAEDIARQUIVOSPROCESSAR.
        /// </summary>        
        public string nomePastaEdiArquivosProcessar { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEPASTAEDIARQUIVOSGERAR.
        /// </summary>        
        public string nomePastaEdiArquivosGerar { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo IDENTIFICACAOREMETENTEEDI.
        /// </summary>        
        public string identificacaoRemetenteEdi { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo IDENTIFICACAODESTINATARIOEDI.
        /// </summary>        
        public string identificacaoDestinatarioEdi { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo OCORRENCIAPADRAOCLIENTE_ID.
        /// </summary>        
        public Nullable<int> ocorrenciaPadraoCliente_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEPASTAEDIARQUIVOSPROCESSADOS.
        /// </summary>        
        public string nomePastaEdiArquivosProcessados { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo COMANDOEDI.
        /// </summary>        
        public string comandoEdi { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PADRAOEDIPROCESSAR.
        /// </summary>        
        public Nullable<int> padraoEdiProcessar { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo SEQUENCIAEDIGERAR.
        /// </summary>        
        public Nullable<int> sequenciaEdiGerar { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARTAXASECCATBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarTaxasecCatBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARTAXADESPACHOBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarTaxaDespachoBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARTAXAGRISBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarTaxaGrisBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARTAXASEGUROBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarTaxaSeguroBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARTAXAPEDAGIOBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarTaxaPedagioBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARTAXAADEMEBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarTaxaaDEmeBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARTAXAENTREGABASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarTaxaEntregaBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARTAXAREEMBOLSOBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarTaxaReembolsoBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARTAXADESCARGABASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarTaxaDescargaBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARFRETEPESOBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarFretePesoBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARFRETEMERCADORIABASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarFreteMercadoriaBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARADICIONALCARGAEXPRESSABASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarAdicionalCargaExpressaBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARADICIONALADVALOREMBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarAdicionaladValoremBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARICMSBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarIcmsBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARISSBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarIssBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARIRRFBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarIrrfBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARICMSACRESCIDOFRETEBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarIcmsAcrescidoFreteBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARCOMISSAOVENDEDORBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarComissaoVendedorBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo EMBUTIRICMSPEDAGIO.
        /// </summary>        
        public int embutirIcmSPedagio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEFORMULARIO.
        /// </summary>        
        public string nomeFormulario { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo ALTURAIMPRESSORA.
        /// </summary>        
        public Nullable<int> alturaImpressora { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo LARGURAIMPRESSORA.
        /// </summary>        
        public Nullable<int> larguraImpressora { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo SEGURORCFDC_ID.
        /// </summary>        
        public Nullable<int> seguroRcfdc_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CALCULARSEGURORCTRCVI.
        /// </summary>        
        public int calcularSeguroRCtrcvi { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NUMEROPEDIDOOBRIGATORIO.
        /// </summary>        
        public int numeroPedidoObrigatorio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo M3OBRIGATORIO.
        /// </summary>        
        public int m3Obrigatorio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo REDUZIDO1.
        /// </summary>        
        public Nullable<int> reduzido1 { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo HISTORICO1.
        /// </summary>        
        public Nullable<int> historico1 { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CENTROCUSTO1.
        /// </summary>        
        public Nullable<int> centroCusto1 { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NUMEROCOPIAS.
        /// </summary>        
        public Nullable<int> numeroCopias { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NUMEROCONTROLEFORMULARIOINICIALAPAGARFUTURAMENTE.
        /// </summary>        
        public Nullable<int> numeroControleFormularioInicialApagarFuturamente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NUMEROCONTROLEFORMULARIOFINALAPAGARFUTURAMENTE.
        /// </summary>        
        public Nullable<int> numeroControleFormularioFinalApagarFuturamente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo AVISARANTECEDENCIANUMEROCONTROLEFORMULARIOAPAGARFUTURAMENTE.
        /// </summary>        
        public Nullable<int> avisarAntecedenciaNumeroControleFormularioApagarFuturamente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NUMEROINICIALAPAGARFUTURAMENTE.
        /// </summary>        
        public Nullable<int> numeroInicialApagarFuturamente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NUMEROFINALAPAGARFUTURAMENTE.
        /// </summary>        
        public Nullable<int> numeroFinalApagarFuturamente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo AVISARANTECEDENCIANUMEROAPAGARFUTURAMENTE.
        /// </summary>        
        public Nullable<int> avisarAntecedenciaNumeroApagarFuturamente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo INFORMARNATUREZAMERCADORIA.
        /// </summary>        
        public int informarNaturezaMercadoria { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo INFORMARESPECIEMERCADORIA.
        /// </summary>        
        public int informarEspecieMercadoria { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo TROCARDESTINATARIOEDI.
        /// </summary>        
        public int trocarDestinatarioEdi { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo LIBERARIMPRESSAODOCUMENTODIGITACAONOTAFISCAL.
        /// </summary>        
        public int liberarImpressaoDocumentoDigitacaoNotaFiscal { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo VALORPADRAOTRANSFERENCIACLIENTE.
        /// </summary>        
        public Nullable<decimal> valorPadraoTransferenciaCliente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo RESPEITARCIDADESATENDIDAS.
        /// </summary>        
        public int respeitarCidadesAtendidas { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo INCLUIRNOTAFACTURASEMDOCUMENTO.
        /// </summary>        
        public int incluIrNotaFacturaSemDocumento { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo JOGARSUBSTITUICAOTRIBUTARIAOBSERVACAOICMS.
        /// </summary>        
        public int jogarSubstituicaoTributariaObservacaoIcms { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo COMPLEMENTOJOGARSUBSTITUICAOTRIBUTARIAOBSERVACAOICMS.
        /// </summary>        
        public string complementoJogarSubstituicaoTributariaObservacaoIcms { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo ICMSFRETESUBSTITUTRIBUTARIA.
        /// </summary>        
        public int icmsFreteSubstituicaoTributaria { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PADRAOEDIRETORNOCLIENTE_ID.
        /// </summary>        
        public Nullable<int> padraoEDiRetornoCliente_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo EMBUTIRIMPOSTOBASECALCULOSTQUANDOIMPOSTOINCLUSOFRETE.
        /// </summary>        
        public int embutirImpostoBaseCalculoStQuandoImpostoInclusoFrete { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo VALORFRETEINFORMADOEDI.
        /// </summary>        
        public int valorFreteInformadoEdi { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PERCDESCONTOVALORMERCADORIAFRETEFRETEIRO.
        /// </summary>        
        public Nullable<decimal> percDescontoValorMercadoriaFreteFreteiro { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo SUBSTITUICAOTRIBUTARIACOMPOEDESCONTOS.
        /// </summary>        
        public int substituicaoTributariaCompoeDescontos { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo FILIALGERARREMESSAEXTERIOR.
        /// </summary>        
        public Nullable<int> filialGerarRemessaExterior { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo UNIDADEGERARREMESSAEXTERIOR_ID.
        /// </summary>        
        public Nullable<int> unidadeGerarRemessaExterior_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo RETERTRIBUTOSFEDERAIS.
        /// </summary>        
        public int reterTributosFederais { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo UTILIZARVALORMERCADORIACALCULOFRETE.
        /// </summary>        
        public int utilizarValorMercadoriaCalculoFrete { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo OBRIGATORIOVALORMERCADORIACALCULOFRETE.
        /// </summary>        
        public int obrigatorioValorMercadoriaCalculoFrete { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CNPJCPFCODIGOCONSIGNATARIOPADRAO.
        /// </summary>        
        public string cnpjCpfCodigoConsignatarioPadrao { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo VINCULOCONSIGNATARIOPADRAO.
        /// </summary>        
        public Nullable<int> vinculoConsignatarioPadrao { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo ZERARVALORICMSSTOBSERVACAOICMSIMPOSTOINCLUSOFRETE.
        /// </summary>        
        public int zerarValorIcmsStObservacaoIcmsImpostoInclusoFrete { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo OBRIGATORIOINFORMARSEGUROCOMPLEMENTAR.
        /// </summary>        
        public int obrigatorioInformarSeguroComplementar { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CALCULARSEGURORCTRCMATERIALACONDICIONAMENTO.
        /// </summary>        
        public int calcularSeguroRctrcMaterialAcondicionamento { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CALCULARSEGURORCFDCMATERIALACONDICIONAMENTO.
        /// </summary>        
        public int calcularSeguroRcfdcMaterialAcondicionamento { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo EMBUTIRICMSVALORFRETEFORMULAA.
        /// </summary>        
        public int embutirIcmsValorFreteFormulaa { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo EMBUTIRICMSVALORFRETEFORMULAB.
        /// </summary>        
        public int embutirIcmsValorFreteFormulab { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo EMBUTIRICMSVALORFRETEFORMULAC.
        /// </summary>        
        public int embutirIcmsValorFreteFormulac { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo EMBUTIRICMSVALORFRETEFORMULAD.
        /// </summary>        
        public int embutirIcmsValorFreteFormulad { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARFRETEFORMULAABASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarFreteFormulaaBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARFRETEFORMULABBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarFreteFormulabBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARFRETEFORMULACBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarFreteFormulacBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DESCONTARFRETEFORMULADBASECOMISSAOMOTORISTA.
        /// </summary>        
        public int descontarFreteFormuladBaseComissaoMotorista { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CALCULARSEGURORCTRCVIMATERIALACONDICIONAMENTO.
        /// </summary>        
        public Nullable<int> calcularSeguroRCtrcviMaterialAcondicionamento { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo UTILIZARPARAMETROS.
        /// </summary>        
        public Nullable<int> utilizarParametros { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo TIPODOCUMENTOBASERODOVIARIONACIONAL.
        /// </summary>        
        public Nullable<int> tipoDocumentoBaseRodoviarioNacional { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo TIPODOCUMENTOBASERODOVIARIOINTERNACIONAL.
        /// </summary>        
        public Nullable<int> tipoDocumentoBaseRodoviarioInternacional { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo TIPODOCUMENTOBASEAEREONACIONAL.
        /// </summary>        
        public Nullable<int> tipoDocumentoBaseAereoNacional { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo EMITIRDOCUMENTOELETRONICO.
        /// </summary>        
        public Nullable<int> emitirDocumentoEletronico { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo ENVIAREMAILAPOSAUTORIZACAO.
        /// </summary>        
        public Nullable<int> enviarEmailAposAutorizacao { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo EMAILINTEGRACAODOCUMENTOELETRONICO.
        /// </summary>        
        public string emailIntegracaoDocumentoEletronico { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PESOUTILIZARCALCULOFRETE.
        /// </summary>        
        public int pesoUtilizarCalculoFrete { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo MODELOPADRAONOTAFISCAL_ID.
        /// </summary>        
        public string modeloPadraoNotaFiscal_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo SERIEPADRAONOTAFISCAL.
        /// </summary>        
        public string seriePadraoNotaFiscal { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo UTILIZARMODELOPADRAONOTAFISCAL.
        /// </summary>        
        public int utilizarModeloPadraoNotaFiscal { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo UTILIZARSERIEPADRAONOTAFISCAL.
        /// </summary>        
        public int utilizarSeriePadraoNotaFiscal { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo IMPORTARPRODUTOSCONFERENCIACONHECIMENTO.
        /// </summary>        
        public int importarProdutosConferenciaConhecimento { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CONFERENCIACROSSDOCKINGPOREAN.
        /// </summary>        
        public int conferenciaCrossdockingPorean { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PERMITIREMITIRSEMNOTAFISCAL.
        /// </summary>        
        public int permitirEmitirSemNotaFiscal { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARMANIFESTOAUTOMATICO.
        /// </summary>        
        public int gerarManifestoAutomatico { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARMANIFESTOAPOSIMPORTAREDI.
        /// </summary>        
        public int gerarManifestoAposImportarEdi { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo OCORRENCIAEMBARQUEEDI_ID.
        /// </summary>        
        public Nullable<int> ocorrenciaEmbarqueEdi_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PADRAOEDIOCORRENCIAPROCESSAR_ID.
        /// </summary>        
        public Nullable<int> padraoEdiOcorrenciaProcessar_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEPASTAEDIARQUIVOSOCORRENCIAPROCESSAR.
        /// </summary>        
        public string nomePastaEdiArquivosOcorrenciaProcessar { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEPASTAEDIARQUIVOSOCORRENCIAPROCESSADOS.
        /// </summary>        
        public string nomePastaEdiArquivosOcorrenciaProcessados { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo OCORRENCIAENTREGAEDI.
        /// </summary>        
        public Nullable<int> ocorrenciaEntregaEdi { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PADRAOEDICOBRANCAPROCESSAR_ID.
        /// </summary>        
        public Nullable<int> padraoEdiCobrancaProcessar_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEPASTAEDIARQUIVOSCOBRANCAPROCESSAR.
        /// </summary>        
        public string nomePastaEdiArquivosCobrancaProcessar { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEPASTAEDIARQUIVOSCOBRANCAPROCESSADOS.
        /// </summary>        
        public string nomePastaEdiArquivosCobrancaProcessados { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo TIPOCUSTOEMBARQUEEDI.
        /// </summary>        
        public Nullable<int> tipoCustoEmbarqueEdi_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo VALORMINIMOIMPORTAR.
        /// </summary>        
        public Nullable<decimal> valorMinimoImportar { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo TIPOOPERACAOEDI.
        /// </summary>        
        public Nullable<int> tipoOperacaoEdi_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NATUREZAOPERACAOEDI.
        /// </summary>        
        public Nullable<int> naturezaOperacaoEdi_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PRODUTOEDI.
        /// </summary>        
        public string produtoEdi { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CORPRODUTOEDI.
        /// </summary>        
        public Nullable<int> corProdutoEdi { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo TAMANHOPRODUTOEDI_ID.
        /// </summary>        
        public string tamanhoProdutoEdi_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DEPARTAMENTOPRODUTOEDI_ID.
        /// </summary>        
        public string departamentoProdutoEdi_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo SECAOPRODUTOEDI_ID.
        /// </summary>        
        public string secaoProdutoEdi_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo LOCALIZACAOPRODUTOEDI_ID.
        /// </summary>        
        public string localizacaoProdutoEdi_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GRUPOPRODUTOEDI.
        /// </summary>        
        public string grupoProdutoEdi { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo SUBGRUPOPRODUTOEDI_ID.
        /// </summary>        
        public string subGrupoProdutoEdi_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo FORMAPAGAMENTO1.
        /// </summary>        
        public int formaPagamento1 { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo ATRIBUIRQUANTIDADECALCULOFRETEQUANTIDADEVOLUMES.
        /// </summary>        
        public int atribuirQuantidadeCalculoFreteQuantidadeVolumes { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DEIXARSEMAFOROFECHADO.
        /// </summary>        
        public int deixarSemaforofechado { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DTEMISSAOUTILIZAR.
        /// </summary>        
        public int dtEmissaoUtilizar { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARCONTAAPAGAREDIPEDAGIO.
        /// </summary>        
        public int gerarContaApagarEdiPedagio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PREFIXOEDIPROCESSARARQUIVO.
        /// </summary>        
        public string prefixoEdiProcessarArquivo { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PREFIXOEDIGERARARQUIVO.
        /// </summary>        
        public string prefixoEdiGerarArquivo { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo EMAILEDIPROCESSARDOCUMENTO.
        /// </summary>        
        public string emailEdiProcessarDocumento { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PERMITIREMITIRSEMTABELA.
        /// </summary>        
        public int permitirEmitirSemTabela { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo IMPRIMIRETIQUETA.
        /// </summary>        
        public int imprimirEtiqueta { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CONFERENCIACROSSDOCKINGPORETIQUETACLIENTE.
        /// </summary>        
        public int conferenciaCrossdockingPorEtiquetaCliente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo POSICAOINICIALNUMEROPEDIDOETIQUETACLIENTE.
        /// </summary>        
        public Nullable<int> posicaoInicialNumeroPedidoEtiquetaCliente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo POSICAOFINALNUMEROPEDIDOETIQUETACLIENTE.
        /// </summary>        
        public Nullable<int> posicaoFinalNumeroPedidoEtiquetaCliente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo POSICAOINICIALCNPJCPFCODIGOETIQUETACLIENTE.
        /// </summary>        
        public Nullable<int> posicaoInicialCnpjCpfCodigoEtiquetaCliente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo POSICAOFINALCNPJCPFCODIGOETIQUETACLIENTE.
        /// </summary>        
        public Nullable<int> posicaoFinalCnpjCpfCodigoEtiquetaCliente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NUMEROAPOLICESEGURADORA.
        /// </summary>        
        public string numeroApoliceSeguradora { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo DTVALIDADEAPOLIESEGURADORA.
        /// </summary>        
        public Nullable<DateTime> dtValidadeapolieSeguradora { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo TOTALNOTASFISCAISINFORMADOEDI.
        /// </summary>        
        public int totalNotasFiscaisInformadoEdi { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NUMEROROMANEIOOBRIGATORIO.
        /// </summary>        
        public int numeroRomaneioObrigatorio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo FILTROEDINOTFIS.
        /// </summary>        
        public int filtroEdiNotfis { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo ENVIAROBSERVACAODIGITADAXML.
        /// </summary>        
        public int enviarObservacaoDigitadaXml { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo RESPONSAVELSEGUROQUANDOREMETENTE.
        /// </summary>        
        public int responsavelSeguroQuandoRemetente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo RESPONSAVELSEGUROQUANDODESTINATARIO.
        /// </summary>        
        public int responsavelSeguroQuandoDestinatario { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo RESPONSAVELSEGUROQUANDOCONSIGNATARIO.
        /// </summary>        
        public int responsavelSeguroQuandoConsignatario { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CNPJCPFCODIGOSEGURADORA_ID.
        /// </summary>        
        public string cnpjCpfCodigoSeguradora_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo ORIENTACAOPAPEL.
        /// </summary>        
        public int orientacaoPapel { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NUMEROPEDIDODESTINATARIOOBRIGATORIO.
        /// </summary>        
        public int numeroPedidoDestinatarioObrigatorio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NUMEROINSTRUCAOEMBARQUEOBRIGATORIO.
        /// </summary>        
        public int numeroInstrucaoEmbarqueObrigatorio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo AGENDAMENTOENTREGAOBRIGATORIO.
        /// </summary>        
        public int agendamentoEntregaObrigatorio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo ACAOAGENDAMENTOENTREGAOBRIGATORIO.
        /// </summary>        
        public int acaoAgendamentoEntregaObrigatorio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo TIPOCONTATOEMAIL_ID.
        /// </summary>        
        public Nullable<int> tipoContatoEmail_id { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo UTILIZARIDENTIFICARARQUIVO.
        /// </summary>        
        public int utilizarIdentificarArquivo { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo UTILIZARCALCULOFRETE.
        /// </summary>        
        public int utilizarCalculoFrete { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo INTERVALOOCUPACAOVEICULOCONSOLIDADO_ID_ACAOCARGA.
        /// </summary>        
        public Nullable<int> intervaloocupAcaoVeiculoconsolIdAcaoCarga { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARCONHECIMENTOCONSOLIDADO_ID_ACAOCARGA.
        /// </summary>        
        public int gerarConhecimentoconsolIdAcaoCarga { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo OBRIGATORIOCONTRATOPARCERIA.
        /// </summary>        
        public int obrigatorioContratoParceria { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CONFERENCIACROSSDOCKINGDESCARGACOLETAPORETIQUETACLIENTE.
        /// </summary>        
        public int conferenciaCrossdockingDescargaColetaPorEtiquetaCliente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PADRAOEDICOMPLEMENTO.
        /// </summary>        
        public Nullable<int> padraoEdiComplemento { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEPASTAEDICOMPLEMENTOPROCESSAR.
        /// </summary>        
        public string nomePastaEdiComplementoProcessar { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PREFIXOEDICOMPLEMENTO.
        /// </summary>        
        public string prefixoEdiComplemento { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEPASTAEDICOMPLEMENTOPROCESSADOS.
        /// </summary>        
        public string nomePastaEdiComplementoProcessados { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo INCLUIRCOMODESCONTOVALORICMSCONTAARECEBER.
        /// </summary>        
        public Nullable<int> incluIrComoDescontoValorIcmsContaaReceber { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo IMPORTARITENSDOXML.
        /// </summary>        
        public int importarItensdoXml { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PERCCREDITOPRESUMIDOICMS.
        /// </summary>        
        public Nullable<decimal> percCreditoPresumidoIcms { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARVALORCOMPLEMENTAR.
        /// </summary>        
        public int gerarValorComplementar { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo BUSCARVALORQUANTIDADEVOLUMES.
        /// </summary>        
        public int buscarValorQuantidadeVolumes { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo IMPORTARPESONOPESOBRUTO.
        /// </summary>        
        public Nullable<int> importarPesonoPesoBruto { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEFRETEPESO.
        /// </summary>        
        public string nomeFretePeso { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEFRETEMERCADORIA.
        /// </summary>        
        public string nomeFreteMercadoria { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEGRIS.
        /// </summary>        
        public string nomeGris { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMESECCAT.
        /// </summary>        
        public string nomeSecCat { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEADEME.
        /// </summary>        
        public string nomeaDEme { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMETAXADESPACHO.
        /// </summary>        
        public string nomeTaxaDespacho { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMETAXASEGURO.
        /// </summary>        
        public string nomeTaxaSeguro { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMETAXAENTREGA.
        /// </summary>        
        public string nomeTaxaEntrega { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMETAXADESCARGA.
        /// </summary>        
        public string nomeTaxaDescarga { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMETAXAREEMBOLSO.
        /// </summary>        
        public string nomeTaxaReembolso { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMETAXAPEDAGIO.
        /// </summary>        
        public string nomeTaxaPedagio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEVALORLIQUIDO.
        /// </summary>        
        public string nomeValorLiquido { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEICMSOUTROS.
        /// </summary>        
        public string nomeIcmsOutros { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMEADVALOREM.
        /// </summary>        
        public string nomeadValorem { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo NOMECARGAEXPRESSA.
        /// </summary>        
        public string nomeCargaExpressa { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CONSIDERARTAGNAIMPORTACAOXML.
        /// </summary>        
        public int considerarTagnaImportacaoXml { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARDOCUMENTOAUTOMATICOCONHECIMENTO.
        /// </summary>        
        public int gerarDocumentoAutomaticoConhecimento { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARDOCUMENTOAUTOMATICOMANIFESTO.
        /// </summary>        
        public int gerarDocumentoAutomaticoManifesto { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARDOCUMENTOAUTOMATICOPEF.
        /// </summary>        
        public int gerarDocumentoAutomaticoPef { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARDOCUMENTOAUTOMATICOMDFE.
        /// </summary>        
        public int gerarDocumentoAutomaticoMdfe { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo TIPOSERVICOPADRAO.
        /// </summary>        
        public int tipoServicoPadrao { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo IMPORTARITENSXMLDOCUMENTOELETRONICOITEM.
        /// </summary>        
        public int importarItensXmlDocumentoEletronicoItem { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARDOCUMENTOAUTOMATICOXMLVALIDARDESTINATARIO.
        /// </summary>        
        public Nullable<int> gerarDocumentoAutomaticoXmlValidarDestinatario { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo BUSCARTIPOSERVICOPADRAO.
        /// </summary>        
        public int buscarTipoServicoPadrao { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo UTILIZARICMSVALORBASECALCULO.
        /// </summary>        
        public int utilizarIcmsValorBaseCalculo { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo PRODUTOPADRAOIMPORTACAOPEDAGIO.
        /// </summary>        
        public string produtoPadraoImportacaoPedagio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GRUPOPRODUTOPADRAOIMPORTACAOPEDAGIO.
        /// </summary>        
        public string grupoProdutoPadraoImportacaoPedagio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo SUBGRUPOPRODUTOPADRAOIMPORTACAOPEDAGIO.
        /// </summary>        
        public string subGrupoProdutoPadraoImportacaoPedagio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo BASEPARAIMPORTACAOPEDAGIO.
        /// </summary>        
        public Nullable<int> baseParaImportacaoPedagio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo REDUZIDOIMPORTACAOPEDAGIO.
        /// </summary>        
        public Nullable<int> reduzidoImportacaoPedagio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo CENTROCUSTOIMPORTACAOPEDAGIO.
        /// </summary>        
        public Nullable<int> centroCustoImportacaoPedagio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo COMPOESOMENTECUSTOACERTOVIAGEMIMPORTACAOPEDAGIO.
        /// </summary>        
        public int compoeSomenteCustoAcertoViagemImportacaoPedagio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo RESPONSAVELSEGUROQUANDOEXPEDIDOR.
        /// </summary>        
        public int responsavelSeguroQuandoExpedidor { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo RESPONSAVELSEGUROQUANDORECEBEDOR.
        /// </summary>        
        public int responsavelSeguroQuandoRecebedor { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARDOCUMENTOAUTOMATICOXMLVALIDARPLACAVEICULO.
        /// </summary>        
        public int gerarDocumentoAutomaticoXmlValidarPlacaVeiculo { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARDOCUMENTOAUTOMATICOXMLVALIDARNROPEDIDOREMETENTE.
        /// </summary>        
        public int gerarDocumentoAutomaticoXmlValidarNroPedidoRemetente { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARDOCUMENTOAUTOMATICOXMLVALIDARNROPEDIDODESTINATARIO.
        /// </summary>        
        public int gerarDocumentoAutomaticoXmlValidarNroPedidoDestinatario { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARDOCUMENTOAUTOMATICOXMLVALIDARNROEMBARQUE.
        /// </summary>        
        public int gerarDocumentoAutomaticoXmlValidarNroEmbarque { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARDOCUMENTOAUTOMATICOXMLVALIDARNROROMANEIO.
        /// </summary>        
        public int gerarDocumentoAutomaticoXmlValidarNroRomaneio { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo IMPORTARM3XML.
        /// </summary>        
        public int importarM3Xml { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo VALORCONVERSAOM3.
        /// </summary>        
        public Nullable<decimal> valorConversaoM3 { get; set; }

        /// <summary>
        /// Propriedade correspondente ao campo GERARDOCUMENTOAUTOMATICOXMLVALIDARRAIZCNPJREMETENTE.
        /// </summary>        
        public int gerarDocumentoAutomaticoXmlValidarraizCnpjRemetente { get; set; }


        /// <summary>
        /// Propriedade correspondente a tabela PADRAOEDIOCORRENCIAPROCESSAR_ID.TB_EDITIPO na estrutura relacional.
        /// </summary>              
        public virtual EdiTipo padraoEdiOcorrenciaProcessar { get; set; }

        /// <summary>
        /// Propriedade correspondente a tabela PADRAOEDIRETORNOCLIENTE_ID.TB_EDITIPO na estrutura relacional.
        /// </summary>              
        public virtual EdiTipo padraoEDiRetornoCliente { get; set; }

        /// <summary>
        /// Propriedade correspondente a tabela PADRAOEDICOBRANCAPROCESSAR_ID.TB_EDITIPO na estrutura relacional.
        /// </summary>              
        public virtual EdiTipo padraoEdiCobrancaProcessar { get; set; }

        /// <summary>
        /// Propriedade correspondente a tabela VINCULO_ID.TB_CADASTROVINCULO na estrutura relacional.
        /// </summary>              
        public virtual CadastroVinculo vinculo { get; set; }

        /// <summary>
        /// Propriedade correspondente a tabela TIPODOCUMENTO_ID.TB_TIPODOCUMENTO na estrutura relacional.
        /// </summary>              
        public virtual TipoDocumento tipoDocumento { get; set; }

        /// <summary>
        /// Propriedade correspondente a tabela PADRAOEDIGERARDOCUMENTO_ID.TB_EDITIPO na estrutura relacional.
        /// </summary>              
        public virtual EdiTipo padraoEdiGerarDocumento { get; set; }



        /// <summary>
        /// Método para impressão do objeto recuperado a partir do banco de dados.
        /// </summary>
        /// <returns>Retorna as informações a cerca do objeto.</returns>
        public string keyToString()
        {
            // Builds a readable label from the five fields that make up the composite key, in the
            // same order that key() returns them. Only the scalar key columns are read, so the
            // virtual navigation properties such as vinculo and tipoDocumento are never touched.
            // The label can therefore be built without loading the related rows.
            StringBuilder builder = new StringBuilder();
            // Every segment, including the last, ends with ", ", so the result always has a
            // trailing separator. For example, grupo 1, empresa 2, cnpjCpfCodigo "123", vinculo_id
            // 4 and tipoDocumento_id 5 give "Grupo 1, Empresa 2, Cnpj/Cpf/Codigo 123, Vinculo 4,
            // Tipo Documento 5, ".
            builder.AppendFormat("Grupo {0}, ", this.grupo);
            builder.AppendFormat("Empresa {0}, ", this.empresa);
            // cnpjCpfCodigo is the only reference-typed key field. AppendFormat writes a null
            // argument as an empty string, so a null value yields "Cnpj/Cpf/Codigo , " rather than
            // throwing.
            builder.AppendFormat("Cnpj/Cpf/Codigo {0}, ", this.cnpjCpfCodigo);
            // This uses the scalar vinculo_id, not the vinculo navigation property, so the label
            // stays valid even when the related CadastroVinculo has not been loaded.
            builder.AppendFormat("Vinculo {0}, ", this.vinculo_id);
            // The key's last component goes last here too, so this label and the key() array list
            // the fields in the same order.
            builder.AppendFormat("Tipo Documento {0}, ", this.tipoDocumento_id);
            // A zero in any int field prints as "0", because the int key fields cannot be null.
            // Only the string field can produce an empty segment.
            return builder.ToString();
        }

        /// <summary>
        /// Recupera a chave do objeto.
        /// </summary>
        /// <returns>Retorna objeto com a chave primária.</returns>
        public object[] key()
        {
            // Returns the composite primary key as an object array. The length of 5 must equal the
            // number of key fields. If a key field is added, both the length and the indexes below
            // must change, because SetValue with an index past the end throws
            // IndexOutOfRangeException.
            object[] keyList = new object[5];
            // Positions are fixed: 0 grupo, 1 empresa, 2 cnpjCpfCodigo, 3 vinculo_id, 4
            // tipoDocumento_id. Code that reads the array by position depends on this order, and
            // it matches the order used by keyToString.
            keyList.SetValue(this.grupo, 0);
            // The int key values are boxed into the array. Changing a property afterwards does not
            // change an array that was already returned.
            keyList.SetValue(this.empresa, 1);
            // This slot holds null when cnpjCpfCodigo is null, so consumers of the array must not
            // assume every element is non-null.
            keyList.SetValue(this.cnpjCpfCodigo, 2);
            // The foreign key value is stored, not the vinculo object, so the key can be read
            // without loading the relation.
            keyList.SetValue(this.vinculo_id, 3);
            // The same applies to tipoDocumento_id: the scalar is used rather than the
            // tipoDocumento navigation property.
            keyList.SetValue(this.tipoDocumento_id, 4);
            // A new array is allocated on every call, so callers can modify the returned array
            // without affecting this instance or later calls.
            return keyList;
        }

    }
}
