/*
 * Maps the entity CadastroVinculoParametroTipoDocumento onto one table for Entity Framework 6
 * code-first. The mapping sets a five-part composite key, an explicit lower-case column name for
 * every configured property, length and non-null rules, and six required relationships. All of it
 * is set in one constructor, and EF reads it only while it builds the model, so an edit here
 * affects only a newly built model. The key columns grupo and empresa also appear in five of the
 * six foreign keys, which ties those related rows to the same grupo and empresa pair.
 */
namespace DAL.Mapping
{
    using DAL.Mapping.Base;
    using Model;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.ModelConfiguration;
    /// <summary>
    /// Deriving from EntityTypeConfiguration scopes every HasKey, ToTable, Property and HasRequired
    /// call below to this one entity type. The class also implements IMapping without adding any
    /// member for it.
    /// </summary>
    public class CadastroVinculoParametroTipoDocumentoMap : EntityTypeConfiguration<CadastroVinculoParametroTipoDocumento>, IMapping
    {
		/// <summary>
		/// The calls only record settings on the configuration object. Their order among the
		/// Property lines does not change the resulting mapping. Calling Property twice on the same
		/// member configures that same property again rather than adding a second column.
		/// </summary>
		public CadastroVinculoParametroTipoDocumentoMap()
		{
            // The order of the members in this anonymous type is the key column order, and EF
            // matches composite foreign keys to a principal key by position. Example: rows keyed
            // (G, E, "123", V, T1) and (G, E, "123", V, T2) can coexist because only
            // tipoDocumento_id differs. A second row keyed (G, E, "123", V, T1) collides with the
            // first.
            HasKey(t => new
            {
                t.grupo,
                t.empresa,
                t.cnpjCpfCodigo,
                t.vinculo_id,
                t.tipoDocumento_id,
            });

            // Sets both the table name and the schema "public". Without the schema argument, EF6
            // would use the model's default schema, which is dbo unless it is changed for the
            // whole model.
            ToTable("cadastro_vinculo_parametrotipodocumento", "public");
            // Each of the five key parts uses DatabaseGeneratedOption.None, so EF sends the
            // application's value in the INSERT and reads none back from the database. A key part
            // that is left unset is stored as its CLR default, so every part must be assigned
            // before the row is added.
            Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // HasMaxLength exists only for string and binary property configurations, so this key
            // part is a string capped at 20 characters. The cnpjCpfCodigo-style columns further
            // down use the same cap, so any value of this key column also fits them.
            Property(t => t.cnpjCpfCodigo).HasColumnName("cnpjcpfcodigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None).HasMaxLength(20);
            // The foreign-key properties keep an _id suffix in the class that the column names
            // drop: vinculo_id is stored as vinculo and tipoDocumento_id as tipodocumento. Raw SQL
            // against this table must use the column names, not the property names.
            Property(t => t.vinculo_id).HasColumnName("vinculo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.tipoDocumento_id).HasColumnName("tipodocumento").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // Columns configured without IsRequired take their nullability from the CLR type of
            // the property. A reference or nullable type gives a nullable column, and a plain
            // value type gives a non-null one.
            Property(t => t.dtinc).HasColumnName("dtinc");
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.digitarItensNotaFiscal).HasColumnName("digitaritensnotafiscal");
            Property(t => t.utilizarNotaFiscalMae).HasColumnName("utilizarnotafiscalmae");
            Property(t => t.percacrescimoComissaoAgregado).HasColumnName("percacrescimocomissaoagregado");
            Property(t => t.faturarAutomatico).HasColumnName("faturarautomatico");
            // HasMaxLength also drives DbContext validation. While validation on save is enabled,
            // a 41-character value here makes SaveChanges throw DbEntityValidationException before
            // any SQL is sent.
            Property(t => t.naturezaMercadoria).HasColumnName("naturezamercadoria").HasMaxLength(40);
            Property(t => t.especieMercadoria).HasColumnName("especiemercadoria").HasMaxLength(40);
            Property(t => t.mensagemPadraoEmissao).HasColumnName("mensagempadraoemissao");
            Property(t => t.lembreteEmissao).HasColumnName("lembreteemissao");
            Property(t => t.calcularSeguroRctrc).HasColumnName("calcularsegurorctrc");
            Property(t => t.calcularSeguroRcfdc).HasColumnName("calcularsegurorcfdc");
            Property(t => t.pagadorFrete).HasColumnName("pagadorfrete");
            Property(t => t.liMinarIcmsNaoDiferido).HasColumnName("liminaricmsnaodiferido");
            Property(t => t.possuiregimeEspecialIcms).HasColumnName("possuiregimeespecialicms");
            Property(t => t.icmsFrete).HasColumnName("icmsfrete");
            Property(t => t.substituicaoTributaria).HasColumnName("substituicaotributaria");
            // This is mapped here as a plain column, but it is also the third part of the required
            // padraoEdiGerarDocumento foreign key at the end of the constructor. Together with
            // grupo and empresa, it must name an existing principal.
            Property(t => t.padraoEdiGerarDocumento_id).HasColumnName("padraoedigerardocumento");
            Property(t => t.gerarNotaFiscalServico).HasColumnName("gerarnotafiscalservico");
            Property(t => t.percAdicionalCargaExpressa).HasColumnName("percadicionalcargaexpressa");
            Property(t => t.percAdicionalGenerico).HasColumnName("percadicionalgenerico");
            Property(t => t.percAdicionalCargafracionada).HasColumnName("percadicionalcargafracionada");
            Property(t => t.nomePastaEdiArquivosProcessar).HasColumnName("nomepastaediarquivosprocessar").HasMaxLength(200);
            Property(t => t.nomePastaEdiArquivosGerar).HasColumnName("nomepastaediarquivosgerar").HasMaxLength(200);
            Property(t => t.identificacaoRemetenteEdi).HasColumnName("identificacaoremetenteedi").HasMaxLength(35);
            Property(t => t.identificacaoDestinatarioEdi).HasColumnName("identificacaodestinatarioedi").HasMaxLength(35);
            // This property and the other _id properties that have no HasRequired below, such as
            // seguroRcfdc_id, unidadeGerarRemessaExterior_id, ocorrenciaEmbarqueEdi_id and
            // tipoOperacaoEdi_id, get no relationship from this class. Here they are ordinary
            // columns.
            Property(t => t.ocorrenciaPadraoCliente_id).HasColumnName("ocorrenciapadraocliente");
            Property(t => t.nomePastaEdiArquivosProcessados).HasColumnName("nomepastaediarquivosprocessados").HasMaxLength(200);
            Property(t => t.comandoEdi).HasColumnName("comandoedi");
            Property(t => t.padraoEdiProcessar).HasColumnName("padraoediprocessar");
            Property(t => t.sequenciaEdiGerar).HasColumnName("sequenciaedigerar");
            // IsRequired marks the column as non-null in the model. For a string or nullable
            // property, saving null fails EF validation. For a plain value type it only restates
            // what the type already enforces.
            Property(t => t.descontarTaxasecCatBaseComissaoMotorista).HasColumnName("descontartaxaseccatbasecomissaomotorista").IsRequired();
            Property(t => t.descontarTaxaDespachoBaseComissaoMotorista).HasColumnName("descontartaxadespachobasecomissaomotorista").IsRequired();
            Property(t => t.descontarTaxaGrisBaseComissaoMotorista).HasColumnName("descontartaxagrisbasecomissaomotorista").IsRequired();
            Property(t => t.descontarTaxaSeguroBaseComissaoMotorista).HasColumnName("descontartaxasegurobasecomissaomotorista").IsRequired();
            Property(t => t.descontarTaxaPedagioBaseComissaoMotorista).HasColumnName("descontartaxapedagiobasecomissaomotorista").IsRequired();
            Property(t => t.descontarTaxaaDEmeBaseComissaoMotorista).HasColumnName("descontartaxaademebasecomissaomotorista").IsRequired();
            Property(t => t.descontarTaxaEntregaBaseComissaoMotorista).HasColumnName("descontartaxaentregabasecomissaomotorista").IsRequired();
            Property(t => t.descontarTaxaReembolsoBaseComissaoMotorista).HasColumnName("descontartaxareembolsobasecomissaomotorista").IsRequired();
            Property(t => t.descontarTaxaDescargaBaseComissaoMotorista).HasColumnName("descontartaxadescargabasecomissaomotorista").IsRequired();
            Property(t => t.descontarFretePesoBaseComissaoMotorista).HasColumnName("descontarfretepesobasecomissaomotorista").IsRequired();
            Property(t => t.descontarFreteMercadoriaBaseComissaoMotorista).HasColumnName("descontarfretemercadoriabasecomissaomotorista").IsRequired();
            Property(t => t.descontarAdicionalCargaExpressaBaseComissaoMotorista).HasColumnName("descontaradicionalcargaexpressabasecomissaomotorista").IsRequired();
            Property(t => t.descontarAdicionaladValoremBaseComissaoMotorista).HasColumnName("descontaradicionaladvalorembasecomissaomotorista").IsRequired();
            Property(t => t.descontarIcmsBaseComissaoMotorista).HasColumnName("descontaricmsbasecomissaomotorista").IsRequired();
            Property(t => t.descontarIssBaseComissaoMotorista).HasColumnName("descontarissbasecomissaomotorista").IsRequired();
            Property(t => t.descontarIrrfBaseComissaoMotorista).HasColumnName("descontarirrfbasecomissaomotorista").IsRequired();
            Property(t => t.descontarIcmsAcrescidoFreteBaseComissaoMotorista).HasColumnName("descontaricmsacrescidofretebasecomissaomotorista").IsRequired();
            Property(t => t.descontarComissaoVendedorBaseComissaoMotorista).HasColumnName("descontarcomissaovendedorbasecomissaomotorista").IsRequired();
            Property(t => t.embutirIcmSPedagio).HasColumnName("embutiricmspedagio").IsRequired();
            Property(t => t.nomeFormulario).HasColumnName("nomeformulario").HasMaxLength(255);
            Property(t => t.alturaImpressora).HasColumnName("alturaimpressora");
            Property(t => t.larguraImpressora).HasColumnName("larguraimpressora");
            Property(t => t.seguroRcfdc_id).HasColumnName("segurorcfdc");
            Property(t => t.calcularSeguroRCtrcvi).HasColumnName("calcularsegurorctrcvi").IsRequired();
            Property(t => t.numeroPedidoObrigatorio).HasColumnName("numeropedidoobrigatorio").IsRequired();
            Property(t => t.m3Obrigatorio).HasColumnName("m3obrigatorio").IsRequired();
            Property(t => t.reduzido1).HasColumnName("reduzido1");
            Property(t => t.historico1).HasColumnName("historico1");
            Property(t => t.centroCusto1).HasColumnName("centrocusto1");
            Property(t => t.numeroCopias).HasColumnName("numerocopias");
            // The six ApagarFuturamente properties map to columns that put an underscore before
            // that trailing part, for example numeroinicial_apagarfuturamente. The underscore
            // exists only in the column names, so it must be kept when these lines are edited.
            Property(t => t.numeroControleFormularioInicialApagarFuturamente).HasColumnName("numerocontroleformularioinicial_apagarfuturamente");
            Property(t => t.numeroControleFormularioFinalApagarFuturamente).HasColumnName("numerocontroleformulariofinal_apagarfuturamente");
            Property(t => t.avisarAntecedenciaNumeroControleFormularioApagarFuturamente).HasColumnName("avisarantecedencianumerocontroleformulario_apagarfuturamente");
            Property(t => t.numeroInicialApagarFuturamente).HasColumnName("numeroinicial_apagarfuturamente");
            Property(t => t.numeroFinalApagarFuturamente).HasColumnName("numerofinal_apagarfuturamente");
            Property(t => t.avisarAntecedenciaNumeroApagarFuturamente).HasColumnName("avisarantecedencianumero_apagarfuturamente");
            Property(t => t.informarNaturezaMercadoria).HasColumnName("informarnaturezamercadoria").IsRequired();
            Property(t => t.informarEspecieMercadoria).HasColumnName("informarespeciemercadoria").IsRequired();
            Property(t => t.trocarDestinatarioEdi).HasColumnName("trocardestinatarioedi").IsRequired();
            Property(t => t.liberarImpressaoDocumentoDigitacaoNotaFiscal).HasColumnName("liberarimpressaodocumentodigitacaonotafiscal").IsRequired();
            // Numeric and percentage settings such as this one carry no IsRequired, so whether
            // they accept null depends only on the property's CLR type.
            Property(t => t.valorPadraoTransferenciaCliente).HasColumnName("valorpadraotransferenciacliente");
            Property(t => t.respeitarCidadesAtendidas).HasColumnName("respeitarcidadesatendidas").IsRequired();
            Property(t => t.incluIrNotaFacturaSemDocumento).HasColumnName("incluirnotafacturasemdocumento").IsRequired();
            Property(t => t.jogarSubstituicaoTributariaObservacaoIcms).HasColumnName("jogarsubstituicaotributariaobservacaoicms").IsRequired();
            Property(t => t.complementoJogarSubstituicaoTributariaObservacaoIcms).HasColumnName("complementojogarsubstituicaotributariaobservacaoicms").HasMaxLength(100);
            Property(t => t.icmsFreteSubstituicaoTributaria).HasColumnName("icmsfretesubstituicaotributaria").IsRequired();
            // The capital D in padraoEDiRetornoCliente_id matches the navigation
            // padraoEDiRetornoCliente used in the relationship below. The column name stays all
            // lower case.
            Property(t => t.padraoEDiRetornoCliente_id).HasColumnName("padraoediretornocliente");
            Property(t => t.embutirImpostoBaseCalculoStQuandoImpostoInclusoFrete).HasColumnName("embutirimpostobasecalculostquandoimpostoinclusofrete").IsRequired();
            Property(t => t.valorFreteInformadoEdi).HasColumnName("valorfreteinformadoedi").IsRequired();
            Property(t => t.percDescontoValorMercadoriaFreteFreteiro).HasColumnName("percdescontovalormercadoriafretefreteiro");
            Property(t => t.substituicaoTributariaCompoeDescontos).HasColumnName("substituicaotributariacompoedescontos").IsRequired();
            Property(t => t.filialGerarRemessaExterior).HasColumnName("filialgerarremessaexterior");
            Property(t => t.unidadeGerarRemessaExterior_id).HasColumnName("unidadegerarremessaexterior");
            Property(t => t.reterTributosFederais).HasColumnName("retertributosfederais").IsRequired();
            Property(t => t.utilizarValorMercadoriaCalculoFrete).HasColumnName("utilizarvalormercadoriacalculofrete").IsRequired();
            Property(t => t.obrigatorioValorMercadoriaCalculoFrete).HasColumnName("obrigatoriovalormercadoriacalculofrete").IsRequired();
            // This pair mirrors the cnpjCpfCodigo and vinculo key parts and uses the same
            // 20-character cap for the code. This class configures no relationship on the pair, so
            // it is stored as two independent columns.
            Property(t => t.cnpjCpfCodigoConsignatarioPadrao).HasColumnName("cnpjcpfcodigoconsignatariopadrao").HasMaxLength(20);
            Property(t => t.vinculoConsignatarioPadrao).HasColumnName("vinculoconsignatariopadrao");
            Property(t => t.zerarValorIcmsStObservacaoIcmsImpostoInclusoFrete).HasColumnName("zerarvaloricmsstobservacaoicmsimpostoinclusofrete").IsRequired();
            Property(t => t.obrigatorioInformarSeguroComplementar).HasColumnName("obrigatorioinformarsegurocomplementar").IsRequired();
            Property(t => t.calcularSeguroRctrcMaterialAcondicionamento).HasColumnName("calcularsegurorctrcmaterialacondicionamento").IsRequired();
            Property(t => t.calcularSeguroRcfdcMaterialAcondicionamento).HasColumnName("calcularsegurorcfdcmaterialacondicionamento").IsRequired();
            Property(t => t.embutirIcmsValorFreteFormulaa).HasColumnName("embutiricmsvalorfreteformulaa").IsRequired();
            Property(t => t.embutirIcmsValorFreteFormulab).HasColumnName("embutiricmsvalorfreteformulab").IsRequired();
            Property(t => t.embutirIcmsValorFreteFormulac).HasColumnName("embutiricmsvalorfreteformulac").IsRequired();
            Property(t => t.embutirIcmsValorFreteFormulad).HasColumnName("embutiricmsvalorfreteformulad").IsRequired();
            Property(t => t.descontarFreteFormulaaBaseComissaoMotorista).HasColumnName("descontarfreteformulaabasecomissaomotorista").IsRequired();
            Property(t => t.descontarFreteFormulabBaseComissaoMotorista).HasColumnName("descontarfreteformulabbasecomissaomotorista").IsRequired();
            Property(t => t.descontarFreteFormulacBaseComissaoMotorista).HasColumnName("descontarfreteformulacbasecomissaomotorista").IsRequired();
            Property(t => t.descontarFreteFormuladBaseComissaoMotorista).HasColumnName("descontarfreteformuladbasecomissaomotorista").IsRequired();
            // Unlike calcularSeguroRCtrcvi above, this flag has no IsRequired, so its nullability
            // follows its CLR type alone.
            Property(t => t.calcularSeguroRCtrcviMaterialAcondicionamento).HasColumnName("calcularsegurorctrcvimaterialacondicionamento");
            Property(t => t.utilizarParametros).HasColumnName("utilizarparametros");
            Property(t => t.tipoDocumentoBaseRodoviarioNacional).HasColumnName("tipodocumentobaserodoviarionacional");
            Property(t => t.tipoDocumentoBaseRodoviarioInternacional).HasColumnName("tipodocumentobaserodoviariointernacional");
            Property(t => t.tipoDocumentoBaseAereoNacional).HasColumnName("tipodocumentobaseaereonacional");
            Property(t => t.emitirDocumentoEletronico).HasColumnName("emitirdocumentoeletronico");
            Property(t => t.enviarEmailAposAutorizacao).HasColumnName("enviaremailaposautorizacao");
            Property(t => t.emailIntegracaoDocumentoEletronico).HasColumnName("emailintegracaodocumentoeletronico").HasMaxLength(255);
            Property(t => t.pesoUtilizarCalculoFrete).HasColumnName("pesoutilizarcalculofrete").IsRequired();
            // HasMaxLength shows that modeloPadraoNotaFiscal_id and seriePadraoNotaFiscal are
            // strings, capped at 2 and 3 characters. A series value such as "123" fits exactly,
            // while "1234" fails validation on save.
            Property(t => t.modeloPadraoNotaFiscal_id).HasColumnName("modelopadraonotafiscal").HasMaxLength(2);
            Property(t => t.seriePadraoNotaFiscal).HasColumnName("seriepadraonotafiscal").HasMaxLength(3);
            Property(t => t.utilizarModeloPadraoNotaFiscal).HasColumnName("utilizarmodelopadraonotafiscal").IsRequired();
            Property(t => t.utilizarSeriePadraoNotaFiscal).HasColumnName("utilizarseriepadraonotafiscal").IsRequired();
            Property(t => t.importarProdutosConferenciaConhecimento).HasColumnName("importarprodutosconferenciaconhecimento").IsRequired();
            Property(t => t.conferenciaCrossdockingPorean).HasColumnName("conferenciacrossdockingporean").IsRequired();
            Property(t => t.permitirEmitirSemNotaFiscal).HasColumnName("permitiremitirsemnotafiscal").IsRequired();
            Property(t => t.gerarManifestoAutomatico).HasColumnName("gerarmanifestoautomatico").IsRequired();
            Property(t => t.gerarManifestoAposImportarEdi).HasColumnName("gerarmanifestoaposimportaredi").IsRequired();
            // The EDI occurrence and billing settings each come with their own processing and
            // processed folder names, capped at 200 characters. Of the ids in these groups, only
            // padraoEdiOcorrenciaProcessar_id and padraoEdiCobrancaProcessar_id are tied to
            // relationships below.
            Property(t => t.ocorrenciaEmbarqueEdi_id).HasColumnName("ocorrenciaembarqueedi");
            Property(t => t.padraoEdiOcorrenciaProcessar_id).HasColumnName("padraoediocorrenciaprocessar");
            Property(t => t.nomePastaEdiArquivosOcorrenciaProcessar).HasColumnName("nomepastaediarquivosocorrenciaprocessar").HasMaxLength(200);
            Property(t => t.nomePastaEdiArquivosOcorrenciaProcessados).HasColumnName("nomepastaediarquivosocorrenciaprocessados").HasMaxLength(200);
            Property(t => t.ocorrenciaEntregaEdi).HasColumnName("ocorrenciaentregaedi");
            Property(t => t.padraoEdiCobrancaProcessar_id).HasColumnName("padraoedicobrancaprocessar");
            Property(t => t.nomePastaEdiArquivosCobrancaProcessar).HasColumnName("nomepastaediarquivoscobrancaprocessar").HasMaxLength(200);
            Property(t => t.nomePastaEdiArquivosCobrancaProcessados).HasColumnName("nomepastaediarquivoscobrancaprocessados").HasMaxLength(200);
            Property(t => t.tipoCustoEmbarqueEdi_id).HasColumnName("tipocustoembarqueedi");
            Property(t => t.valorMinimoImportar).HasColumnName("valorminimoimportar");
            Property(t => t.tipoOperacaoEdi_id).HasColumnName("tipooperacaoedi");
            Property(t => t.naturezaOperacaoEdi_id).HasColumnName("naturezaoperacaoedi");
            Property(t => t.produtoEdi).HasColumnName("produtoedi").HasMaxLength(20);
            Property(t => t.corProdutoEdi).HasColumnName("corprodutoedi");
            // These product-related _id properties are strings too, as the HasMaxLength calls
            // require. They are capped at 20 characters, except subGrupoProdutoEdi_id, which
            // shares the 10-character cap of grupoProdutoEdi.
            Property(t => t.tamanhoProdutoEdi_id).HasColumnName("tamanhoprodutoedi").HasMaxLength(20);
            Property(t => t.departamentoProdutoEdi_id).HasColumnName("departamentoprodutoedi").HasMaxLength(20);
            Property(t => t.secaoProdutoEdi_id).HasColumnName("secaoprodutoedi").HasMaxLength(20);
            Property(t => t.localizacaoProdutoEdi_id).HasColumnName("localizacaoprodutoedi").HasMaxLength(20);
            Property(t => t.grupoProdutoEdi).HasColumnName("grupoprodutoedi").HasMaxLength(10);
            Property(t => t.subGrupoProdutoEdi_id).HasColumnName("subgrupoprodutoedi").HasMaxLength(10);
            Property(t => t.formaPagamento1).HasColumnName("formapagamento1").IsRequired();
            Property(t => t.atribuirQuantidadeCalculoFreteQuantidadeVolumes).HasColumnName("atribuirquantidadecalculofretequantidadevolumes").IsRequired();
            Property(t => t.deixarSemaforofechado).HasColumnName("deixarsemaforofechado").IsRequired();
            Property(t => t.dtEmissaoUtilizar).HasColumnName("dtemissaoutilizar").IsRequired();
            Property(t => t.gerarContaApagarEdiPedagio).HasColumnName("gerarcontaapagaredipedagio").IsRequired();
            // The two prefix columns and the nome columns further down have no length or required
            // setting. EF therefore leaves their length unbounded in the model and accepts null
            // wherever the property type allows it.
            Property(t => t.prefixoEdiProcessarArquivo).HasColumnName("prefixoediprocessararquivo");
            Property(t => t.prefixoEdiGerarArquivo).HasColumnName("prefixoedigerararquivo");
            Property(t => t.emailEdiProcessarDocumento).HasColumnName("emailediprocessardocumento").HasMaxLength(255);
            Property(t => t.permitirEmitirSemTabela).HasColumnName("permitiremitirsemtabela").IsRequired();
            Property(t => t.imprimirEtiqueta).HasColumnName("imprimiretiqueta").IsRequired();
            Property(t => t.conferenciaCrossdockingPorEtiquetaCliente).HasColumnName("conferenciacrossdockingporetiquetacliente").IsRequired();
            // The four posicao columns come in initial and final pairs. The mapping places no
            // constraint linking the two values of a pair.
            Property(t => t.posicaoInicialNumeroPedidoEtiquetaCliente).HasColumnName("posicaoinicialnumeropedidoetiquetacliente");
            Property(t => t.posicaoFinalNumeroPedidoEtiquetaCliente).HasColumnName("posicaofinalnumeropedidoetiquetacliente");
            Property(t => t.posicaoInicialCnpjCpfCodigoEtiquetaCliente).HasColumnName("posicaoinicialcnpjcpfcodigoetiquetacliente");
            Property(t => t.posicaoFinalCnpjCpfCodigoEtiquetaCliente).HasColumnName("posicaofinalcnpjcpfcodigoetiquetacliente");
            Property(t => t.numeroApoliceSeguradora).HasColumnName("numeroapoliceseguradora").HasMaxLength(20);
            Property(t => t.dtValidadeapolieSeguradora).HasColumnName("dtvalidadeapolieseguradora");
            Property(t => t.totalNotasFiscaisInformadoEdi).HasColumnName("totalnotasfiscaisinformadoedi").IsRequired();
            Property(t => t.numeroRomaneioObrigatorio).HasColumnName("numeroromaneioobrigatorio").IsRequired();
            Property(t => t.filtroEdiNotfis).HasColumnName("filtroedinotfis").IsRequired();
            Property(t => t.enviarObservacaoDigitadaXml).HasColumnName("enviarobservacaodigitadaxml").IsRequired();
            Property(t => t.responsavelSeguroQuandoRemetente).HasColumnName("responsavelseguroquandoremetente").IsRequired();
            Property(t => t.responsavelSeguroQuandoDestinatario).HasColumnName("responsavelseguroquandodestinatario").IsRequired();
            Property(t => t.responsavelSeguroQuandoConsignatario).HasColumnName("responsavelseguroquandoconsignatario").IsRequired();
            // This id shares the 20-character cap of the cnpjCpfCodigo key part but gets no
            // relationship here. It is stored as a plain string column.
            Property(t => t.cnpjCpfCodigoSeguradora_id).HasColumnName("cnpjcpfcodigoseguradora").HasMaxLength(20);
            Property(t => t.orientacaoPapel).HasColumnName("orientacaopapel").IsRequired();
            Property(t => t.numeroPedidoDestinatarioObrigatorio).HasColumnName("numeropedidodestinatarioobrigatorio").IsRequired();
            Property(t => t.numeroInstrucaoEmbarqueObrigatorio).HasColumnName("numeroinstrucaoembarqueobrigatorio").IsRequired();
            Property(t => t.agendamentoEntregaObrigatorio).HasColumnName("agendamentoentregaobrigatorio").IsRequired();
            Property(t => t.acaoAgendamentoEntregaObrigatorio).HasColumnName("acaoagendamentoentregaobrigatorio").IsRequired();
            Property(t => t.tipoContatoEmail_id).HasColumnName("tipocontatoemail");
            Property(t => t.utilizarIdentificarArquivo).HasColumnName("utilizaridentificararquivo").IsRequired();
            Property(t => t.utilizarCalculoFrete).HasColumnName("utilizarcalculofrete").IsRequired();
            // The property name differs from its column name in letter case. HasColumnName ties
            // the two, so renaming the property leaves the column unchanged. A property of this
            // entity with no line here would instead be mapped by convention to a column named
            // after the property.
            Property(t => t.intervaloocupAcaoVeiculoconsolIdAcaoCarga).HasColumnName("intervaloocupacaoveiculoconsolidacaocarga");
            Property(t => t.gerarConhecimentoconsolIdAcaoCarga).HasColumnName("gerarconhecimentoconsolidacaocarga").IsRequired();
            Property(t => t.obrigatorioContratoParceria).HasColumnName("obrigatoriocontratoparceria").IsRequired();
            Property(t => t.conferenciaCrossdockingDescargaColetaPorEtiquetaCliente).HasColumnName("conferenciacrossdockingdescargacoletaporetiquetacliente").IsRequired();
            Property(t => t.padraoEdiComplemento).HasColumnName("padraoedicomplemento");
            Property(t => t.nomePastaEdiComplementoProcessar).HasColumnName("nomepastaedicomplementoprocessar").HasMaxLength(200);
            Property(t => t.prefixoEdiComplemento).HasColumnName("prefixoedicomplemento").HasMaxLength(200);
            Property(t => t.nomePastaEdiComplementoProcessados).HasColumnName("nomepastaedicomplementoprocessados").HasMaxLength(200);
            Property(t => t.incluIrComoDescontoValorIcmsContaaReceber).HasColumnName("incluircomodescontovaloricmscontaareceber");
            Property(t => t.importarItensdoXml).HasColumnName("importaritensdoxml").IsRequired();
            Property(t => t.percCreditoPresumidoIcms).HasColumnName("perccreditopresumidoicms");
            Property(t => t.gerarValorComplementar).HasColumnName("gerarvalorcomplementar").IsRequired();
            Property(t => t.buscarValorQuantidadeVolumes).HasColumnName("buscarvalorquantidadevolumes").IsRequired();
            Property(t => t.importarPesonoPesoBruto).HasColumnName("importarpesonopesobruto");
            Property(t => t.nomeFretePeso).HasColumnName("nomefretepeso");
            Property(t => t.nomeFreteMercadoria).HasColumnName("nomefretemercadoria");
            Property(t => t.nomeGris).HasColumnName("nomegris");
            Property(t => t.nomeSecCat).HasColumnName("nomeseccat");
            Property(t => t.nomeaDEme).HasColumnName("nomeademe");
            Property(t => t.nomeTaxaDespacho).HasColumnName("nometaxadespacho");
            Property(t => t.nomeTaxaSeguro).HasColumnName("nometaxaseguro");
            Property(t => t.nomeTaxaEntrega).HasColumnName("nometaxaentrega");
            Property(t => t.nomeTaxaDescarga).HasColumnName("nometaxadescarga");
            Property(t => t.nomeTaxaReembolso).HasColumnName("nometaxareembolso");
            Property(t => t.nomeTaxaPedagio).HasColumnName("nometaxapedagio");
            Property(t => t.nomeValorLiquido).HasColumnName("nomevalorliquido");
            Property(t => t.nomeIcmsOutros).HasColumnName("nomeicmsoutros");
            Property(t => t.nomeadValorem).HasColumnName("nomeadvalorem");
            Property(t => t.nomeCargaExpressa).HasColumnName("nomecargaexpressa");
            Property(t => t.considerarTagnaImportacaoXml).HasColumnName("considerartagnaimportacaoxml").IsRequired();
            Property(t => t.gerarDocumentoAutomaticoConhecimento).HasColumnName("gerardocumentoautomaticoconhecimento").IsRequired();
            Property(t => t.gerarDocumentoAutomaticoManifesto).HasColumnName("gerardocumentoautomaticomanifesto").IsRequired();
            Property(t => t.gerarDocumentoAutomaticoPef).HasColumnName("gerardocumentoautomaticopef").IsRequired();
            Property(t => t.gerarDocumentoAutomaticoMdfe).HasColumnName("gerardocumentoautomaticomdfe").IsRequired();
            Property(t => t.tipoServicoPadrao).HasColumnName("tiposervicopadrao").IsRequired();
            Property(t => t.importarItensXmlDocumentoEletronicoItem).HasColumnName("importaritensxmldocumentoeletronico_item").IsRequired();
            // Unlike the other gerarDocumentoAutomaticoXmlValidar flags, ValidarDestinatario has
            // no IsRequired. Its nullability therefore follows its CLR type alone.
            Property(t => t.gerarDocumentoAutomaticoXmlValidarDestinatario).HasColumnName("gerardocumentoautomaticoxmlvalidardestinatario");
            Property(t => t.buscarTipoServicoPadrao).HasColumnName("buscartiposervicopadrao").IsRequired();
            Property(t => t.utilizarIcmsValorBaseCalculo).HasColumnName("utilizaricmsvalorbasecalculo").IsRequired();
            // These defaults for importing pedagio records are optional columns, and this class
            // configures no relationship for them.
            Property(t => t.produtoPadraoImportacaoPedagio).HasColumnName("produtopadraoimportacaopedagio");
            Property(t => t.grupoProdutoPadraoImportacaoPedagio).HasColumnName("grupoprodutopadraoimportacaopedagio");
            Property(t => t.subGrupoProdutoPadraoImportacaoPedagio).HasColumnName("subgrupoprodutopadraoimportacaopedagio");
            Property(t => t.baseParaImportacaoPedagio).HasColumnName("baseparaimportacaopedagio");
            Property(t => t.reduzidoImportacaoPedagio).HasColumnName("reduzidoimportacaopedagio");
            Property(t => t.centroCustoImportacaoPedagio).HasColumnName("centrocustoimportacaopedagio");
            Property(t => t.compoeSomenteCustoAcertoViagemImportacaoPedagio).HasColumnName("compoesomentecustoacertoviagemimportacaopedagio").IsRequired();
            Property(t => t.responsavelSeguroQuandoExpedidor).HasColumnName("responsavelseguroquandoexpedidor").IsRequired();
            Property(t => t.responsavelSeguroQuandoRecebedor).HasColumnName("responsavelseguroquandorecebedor").IsRequired();
            Property(t => t.gerarDocumentoAutomaticoXmlValidarPlacaVeiculo).HasColumnName("gerardocumentoautomaticoxmlvalidarplacaveiculo").IsRequired();
            Property(t => t.gerarDocumentoAutomaticoXmlValidarNroPedidoRemetente).HasColumnName("gerardocumentoautomaticoxmlvalidarnropedidoremetente").IsRequired();
            Property(t => t.gerarDocumentoAutomaticoXmlValidarNroPedidoDestinatario).HasColumnName("gerardocumentoautomaticoxmlvalidarnropedidodestinatario").IsRequired();
            Property(t => t.gerarDocumentoAutomaticoXmlValidarNroEmbarque).HasColumnName("gerardocumentoautomaticoxmlvalidarnroembarque").IsRequired();
            Property(t => t.gerarDocumentoAutomaticoXmlValidarNroRomaneio).HasColumnName("gerardocumentoautomaticoxmlvalidarnroromaneio").IsRequired();
            Property(t => t.importarM3Xml).HasColumnName("importarm3xml").IsRequired();
            Property(t => t.valorConversaoM3).HasColumnName("valorconversaom3");
            Property(t => t.gerarDocumentoAutomaticoXmlValidarraizCnpjRemetente).HasColumnName("gerardocumentoautomaticoxmlvalidarraizcnpjremetente").IsRequired();
                        
            // HasRequired models each of these relationships as mandatory, so EF expects every row
            // to reference an existing principal. The anonymous type lists grupo and empresa
            // first, so the principal's key must have three parts in that same order. Example: a
            // row with grupo G, empresa E and padraoEdiOcorrenciaProcessar_id P points at the
            // principal keyed (G, E, P).
            HasRequired(t => t.padraoEdiOcorrenciaProcessar)
                .WithMany(d => d.cadastroVinculoParametroTipoDocumento_padraoEdiOcorrenciaProcessar)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.padraoEdiOcorrenciaProcessar_id });
            
            // grupo and empresa are parts of both the primary key and these foreign keys. One pair
            // of values is therefore shared by the row, its key and all of these principals.
            // Changing either value on a tracked row is a key change, which EF6 rejects.
            HasRequired(t => t.padraoEDiRetornoCliente)
                .WithMany(d => d.cadastroVinculoParametroTipoDocumento_padraoEDiRetornoCliente)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.padraoEDiRetornoCliente_id });
            
            // Each relationship names its own inverse collection on the principal. This keeps EF
            // from pairing one collection with two foreign keys when several relationships lead to
            // the same principal type.
            HasRequired(t => t.padraoEdiCobrancaProcessar)
                .WithMany(d => d.cadastroVinculoParametroTipoDocumento_padraoEdiCobrancaProcessar)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.padraoEdiCobrancaProcessar_id });
            
            // This foreign key reuses the first four primary-key columns in key order. A vinculo
            // keyed (G, E, "123", V) is therefore the principal of every parameter row whose key
            // starts with those four values, one row per tipoDocumento_id.
            HasRequired(t => t.vinculo)
                .WithMany(d => d.cadastroVinculoParametroTipoDocumento_vinculo)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.cnpjCpfCodigo, d.vinculo_id });
            
            // Only this foreign key is a single column without grupo and empresa, so the
            // tipoDocumento principal has a one-part key. The same document type can be referenced
            // from rows of any grupo and empresa.
            HasRequired(t => t.tipoDocumento)
                .WithMany(d => d.cadastroVinculoParametroTipoDocumento_tipoDocumento)
                .HasForeignKey(t => t.tipoDocumento_id);

            // padraoEdiGerarDocumento_id was mapped earlier without IsRequired. Through this
            // required relationship it still has to name an existing principal together with grupo
            // and empresa, the same as the other three padraoEdi foreign keys.
            HasRequired(t => t.padraoEdiGerarDocumento)
                .WithMany(d => d.cadastroVinculoParametroTipoDocumento_padraoEdiGerarDocumento)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.padraoEdiGerarDocumento_id });
        }
    }
}
