/*
 * Holds one record of parameter values identified by grupo, empresa_id and tipoDocumento_id. It is
 * a flat set of public auto-properties with no logic beyond two key helpers at the end. Callers
 * read and write the properties directly, and no setter validates, converts or cross-checks
 * anything, so what each value means is decided by the code that uses them. key() and
 * keyToString() both read only the three identifying fields, in the same order, so their results
 * agree for the same instance. Three object properties at the end sit beside plain integer
 * identifiers, and nothing here keeps the two in step.
 */
using Model.Base;
using System;
using System.ComponentModel.DataAnnotations;

namespace Model
{
    /// <summary>
    /// A pure data holder: apart from key() and keyToString() it declares no methods, no Equals,
    /// GetHashCode or ToString of its own, and no validation. Every property has a public getter
    /// and setter, so any code holding an instance can change any field at any time, the three key
    /// fields included. If a caller has kept the array from key() or the text from keyToString()
    /// and grupo, empresa_id or tipoDocumento_id changes later, that kept copy no longer matches
    /// the instance.
    /// </summary>
    public class EmpresaParametro : IModel
    {
        /// <summary>
        /// Empty and parameterless, so a new instance starts with every property at its type
        /// default. Plain int fields are 0, while the Nullable&lt;int&gt;, Nullable&lt;decimal&gt;
        /// and Nullable&lt;DateTime&gt; fields, the strings and the three object properties are
        /// null. For this reason a plain int field that reads 0 may have been set to 0 or never set
        /// at all. The nullable fields keep that difference; the plain ones lose it.
        /// </summary>
        public EmpresaParametro() { }

        /// <summary>
        /// First of the three identifying values: key() puts it at index 0 and keyToString() writes
        /// it first. As a plain int it can never be null, so an instance that was never given a
        /// grupo still yields a key with 0 in this slot rather than failing.
        /// </summary>
        public int grupo { get; set; }

        /// <summary>
        /// Second identifying value, placed at index 1 by key(). It shares its stem with the
        /// empresa object property near the end of the class, but the two are independent
        /// auto-properties. Assigning empresa leaves this number untouched, and assigning this
        /// number neither loads nor clears empresa. Code that uses both must keep them matching
        /// itself.
        /// </summary>
        public int empresa_id { get; set; }

        /// <summary>
        /// Third identifying value, placed at index 2 by key(). The tipoDocumento object property
        /// at the end of the class is a separate field, and nothing in this class copies that
        /// object's identifier into this one or the other way round.
        /// </summary>
        public int tipoDocumento_id { get; set; }

        /// <summary>
        /// Both dates are nullable, and nothing in this class assigns them, the constructor
        /// included, so they stay null until a caller fills them. No rule here ties dtAlt to dtinc.
        /// A record whose dtAlt is earlier than its dtinc, or whose dtAlt is set while dtinc is
        /// null, is stored exactly as given.
        /// </summary>
        public System.Nullable<DateTime> dtinc { get; set; }

        public System.Nullable<DateTime> dtAlt { get; set; }

        /// <summary>
        /// Start of the numbered reduzido family. It runs from reduzido1 to reduzido37, but its
        /// members are declared in scattered runs: 1–10 here, then 11 alone, 12–15, 16–25, 26,
        /// 27–32, 33, 34 and 35–37. The historico and centroCusto families use the same numbers 1
        /// to 37 with their own scatter. Code that walks the three families by number therefore has
        /// to address each property by name; their declaration order does not give the numbering.
        /// </summary>
        public System.Nullable<int> reduzido1 { get; set; }

        public System.Nullable<int> reduzido2 { get; set; }

        public System.Nullable<int> reduzido3 { get; set; }

        public System.Nullable<int> reduzido4 { get; set; }

        public System.Nullable<int> reduzido5 { get; set; }

        public System.Nullable<int> reduzido6 { get; set; }

        public System.Nullable<int> reduzido7 { get; set; }

        public System.Nullable<int> reduzido8 { get; set; }

        public System.Nullable<int> reduzido9 { get; set; }

        public System.Nullable<int> reduzido10 { get; set; }

        /// <summary>
        /// Start of the historico family, numbered 1 to 37 like reduzido. Its first run covers
        /// 1–15, while reduzido's first run stops at 10, so the two families do not line up member
        /// for member by position in the class. historico16 appears alone further down, before runs
        /// of 17–25, 26, 27–32, 33, 34 and 35–37.
        /// </summary>
        public System.Nullable<int> historico1 { get; set; }

        public System.Nullable<int> historico2 { get; set; }

        public System.Nullable<int> historico3 { get; set; }

        public System.Nullable<int> historico4 { get; set; }

        public System.Nullable<int> historico5 { get; set; }

        public System.Nullable<int> historico6 { get; set; }

        public System.Nullable<int> historico7 { get; set; }

        public System.Nullable<int> historico8 { get; set; }

        public System.Nullable<int> historico9 { get; set; }

        public System.Nullable<int> historico10 { get; set; }

        public System.Nullable<int> historico11 { get; set; }

        public System.Nullable<int> historico12 { get; set; }

        public System.Nullable<int> historico13 { get; set; }

        public System.Nullable<int> historico14 { get; set; }

        public System.Nullable<int> historico15 { get; set; }

        /// <summary>
        /// From here on, nullable and plain int settings are mixed with no pattern by topic. A
        /// Nullable&lt;int&gt; such as this one can be left null. A plain int such as utilizarItens
        /// further down always holds a number, 0 by default. Code that reads a setting has to check
        /// which of the two types it has before deciding how an unset value looks.
        /// </summary>
        public System.Nullable<int> numerarAdtoAutomatico { get; set; }

        public System.Nullable<int> historicoAdicionarPlaca { get; set; }

        public System.Nullable<int> historicoAdicionarMotorista { get; set; }

        public System.Nullable<int> historicoAdicionarNroChequePgCheque { get; set; }

        public System.Nullable<int> historicoAdicionarNroTituloPgCheque { get; set; }

        public System.Nullable<int> historicoAdicionarFornecedorPgCheque { get; set; }

        public System.Nullable<int> bancoPadrao { get; set; }

        public System.Nullable<int> historicoAdicionarNroTituloPgDebConta { get; set; }

        public System.Nullable<int> situacaoDebConta { get; set; }

        public System.Nullable<int> caixaPadrao { get; set; }

        public System.Nullable<int> historicoAdicionarNroTituloPgDinheiro { get; set; }

        /// <summary>
        /// Like every numeric property in this class, it accepts any value its type allows,
        /// negatives included, and it may be null. No setter clamps, rounds or rejects anything, so
        /// any range a reader relies on must be checked by the reader.
        /// </summary>
        public System.Nullable<int> pesoCasasDecimais { get; set; }

        public System.Nullable<int> utilizarPesoBruto { get; set; }

        public System.Nullable<int> digitarItensNotaFiscal { get; set; }

        public System.Nullable<int> utilizarNotaFiscalMae { get; set; }

        public System.Nullable<int> porteBancario { get; set; }

        /// <summary>
        /// Amounts use decimal, which keeps base-10 values such as 0.10 exact, unlike double. Both
        /// properties are nullable and independent, so a record can hold one without the other. No
        /// code here uses them together or checks one against the other.
        /// </summary>
        public System.Nullable<decimal> valorPorteBancario { get; set; }

        public System.Nullable<decimal> valorBasePorteBancario { get; set; }

        public System.Nullable<int> situacaotraNferenciatb { get; set; }

        public System.Nullable<int> reduzidoCusto { get; set; }

        public System.Nullable<int> reduzidoResultado { get; set; }

        /// <summary>
        /// The perc… properties are plain decimals, and nothing in this class fixes their scale.
        /// Whether a rate is stored as 5 or as 0.05 depends on the code that writes and reads it,
        /// and both must agree. For example, a reader that divides by 100 turns a stored 5 into
        /// 0.05, but a stored 0.05 into 0.0005.
        /// </summary>
        public System.Nullable<decimal> percAliquotaContribuicaoSocial { get; set; }

        public System.Nullable<decimal> percAliquotaIr { get; set; }

        public System.Nullable<int> faturarConhecimento { get; set; }

        public System.Nullable<int> faturarRecibo { get; set; }

        public System.Nullable<int> faturarAutorizacaoServico { get; set; }

        public System.Nullable<int> faturarNotaFiscalServico { get; set; }

        public System.Nullable<int> faturarRedespacho { get; set; }

        public System.Nullable<int> faturarNotaFiscalSaida { get; set; }

        public System.Nullable<int> faturarConhecimentoInternacional { get; set; }

        /// <summary>
        /// These _id properties are bare nullable integers with no matching object property in this
        /// class. Only empresa_id, tipoDocumento_id and padraoEdiProcessar_id have such a
        /// counterpart at the end, so for the others any related data has to be looked up outside
        /// this class.
        /// </summary>
        public System.Nullable<int> juro_id { get; set; }

        public System.Nullable<int> condicaoPagamento_id { get; set; }

        public System.Nullable<int> protesto_id { get; set; }

        public System.Nullable<int> multa_id { get; set; }

        /// <summary>
        /// Nine contabilizarCreditoDebito… properties follow: eight with a single suffix each and
        /// one that combines Pis, Cofins and Csll in its name. All are Nullable&lt;int&gt;, unlike
        /// many of the plain int switches declared later, so each has three distinguishable states:
        /// null, 0 and any other number. Readers must decide how they treat null.
        /// </summary>
        public System.Nullable<int> contabilizarCreditoDebitoIcms { get; set; }

        public System.Nullable<int> contabilizarCreditoDebitoIpi { get; set; }

        public System.Nullable<int> contabilizarCreditoDebitoIrrf { get; set; }

        public System.Nullable<int> contabilizarCreditoDebitoInss { get; set; }

        public System.Nullable<int> contabilizarCreditoDebitoIss { get; set; }

        public System.Nullable<int> contabilizarCreditoDebitoPis { get; set; }

        public System.Nullable<int> contabilizarCreditoDebitoCofins { get; set; }

        public System.Nullable<int> contabilizarCreditoDebitoCsll { get; set; }

        public System.Nullable<int> contabilizarCreditoDebitoPisCofinsCsllEmumunicoValor { get; set; }

        public System.Nullable<int> reduzido11 { get; set; }

        public System.Nullable<int> historicoAdicionarRazaoSocial { get; set; }

        public System.Nullable<int> historicoAdicionarNotaFiscal { get; set; }

        /// <summary>
        /// Start of the centroCusto family, numbered 1 to 37 like reduzido and historico. Its first
        /// run stops at 3. Numbers 4–5 and 6–10 come a little later, separated by other properties,
        /// then 11–15, 16–25, 26, 27–32, 33, 34 and 35–37. So even within this one family the
        /// declaration order skips around.
        /// </summary>
        public System.Nullable<int> centroCusto1 { get; set; }

        public System.Nullable<int> centroCusto2 { get; set; }

        public System.Nullable<int> centroCusto3 { get; set; }

        /// <summary>
        /// Properties named percBase… and perc…SobreBase recur in pairs for several suffixes
        /// further down, for Inss, SestSenat, Pis and Cofins. Each member of a pair is a separate
        /// nullable decimal, and this class performs no calculation that uses them together, nor
        /// does it apply valorTetoInss to anything.
        /// </summary>
        public System.Nullable<decimal> percBaseInss { get; set; }

        public System.Nullable<decimal> percInssSobreBase { get; set; }

        public System.Nullable<decimal> valorTetoInss { get; set; }

        public System.Nullable<decimal> percBaseSestSenat { get; set; }

        public System.Nullable<decimal> percSestSenatSobreBase { get; set; }

        public System.Nullable<int> centroCusto4 { get; set; }

        public System.Nullable<int> centroCusto5 { get; set; }

        public System.Nullable<decimal> percAliquotaPis { get; set; }

        public System.Nullable<decimal> percAliquotaCofins { get; set; }

        public System.Nullable<int> centroCusto6 { get; set; }

        public System.Nullable<int> centroCusto7 { get; set; }

        public System.Nullable<int> centroCusto8 { get; set; }

        public System.Nullable<int> centroCusto9 { get; set; }

        public System.Nullable<int> centroCusto10 { get; set; }

        /// <summary>
        /// A nullable date. It is either null or a full DateTime, and any time part given with it
        /// is kept as is, since nothing here truncates it to a day. A comparison made elsewhere
        /// against a date that carries a time can therefore behave differently from one made
        /// against midnight.
        /// </summary>
        public System.Nullable<DateTime> dtBloquearContabilidadeate { get; set; }

        /// <summary>
        /// First plain int setting. It can never be null, so an unassigned value reads as 0, the
        /// same as one deliberately set to 0. Any other integer is accepted too; nothing restricts
        /// it to particular values.
        /// </summary>
        public int utilizarItens { get; set; }

        public System.Nullable<int> ocorrenciaPadraoEntrega { get; set; }

        /// <summary>
        /// Six pesquisar… switches in a row, each a separate plain int. Others with the same prefix
        /// (pesquisarCrt, pesquisarMic, pesquisarColeta, pesquisarViagem, pesquisarNotaFiscalSaida
        /// and pesquisarNotaFiscalCliente) are declared much further down, so the full set is not
        /// contiguous and has to be gathered by name.
        /// </summary>
        public int pesquisarConhecimento { get; set; }

        public int pesquisarRecibo { get; set; }

        public int pesquisarNotaFiscalServico { get; set; }

        public int pesquisarPercurso { get; set; }

        public int pesquisarManifesto { get; set; }

        public int pesquisarRedespacho { get; set; }

        /// <summary>
        /// Three …CompoeDescontos switches are declared here. A fourth,
        /// substituicaoTributariaCompoeDescontos, is declared separately much further down. All
        /// four are plain ints and default to 0.
        /// </summary>
        public int icmsCompoeDescontos { get; set; }

        public int issCompoeDescontos { get; set; }

        public int irrfCompoeDescontos { get; set; }

        public int filtrarPorMotorista { get; set; }

        public int remetenteObrigatorio { get; set; }

        public System.Nullable<int> reduzido12 { get; set; }

        public System.Nullable<int> reduzido13 { get; set; }

        public System.Nullable<int> reduzido14 { get; set; }

        public System.Nullable<int> reduzido15 { get; set; }

        public System.Nullable<int> centroCusto11 { get; set; }

        public System.Nullable<int> centroCusto12 { get; set; }

        public System.Nullable<int> centroCusto13 { get; set; }

        public System.Nullable<int> centroCusto14 { get; set; }

        public System.Nullable<int> centroCusto15 { get; set; }

        /// <summary>
        /// The day count is nullable, while the manutencaoPreventivaVencida switch next to it is a
        /// plain int. So the count can be absent while the switch beside it always holds a number.
        /// The same split recurs in alterarCondicaoPagamentoClienteEmAtraso with
        /// diasClienteEmAtrasoAlterarCondicaoPagamento, and in bloquearEmissaoClienteEmAtraso with
        /// diasClienteEmAtrasoBloquearEmissao.
        /// </summary>
        public System.Nullable<int> diasParaValidarManutencaoPreventiva { get; set; }

        public int manutencaoPreventivaVencida { get; set; }

        public int alterarCondicaoPagamentoClienteEmAtraso { get; set; }

        public System.Nullable<int> diasClienteEmAtrasoAlterarCondicaoPagamento { get; set; }

        public int faturarNotaFiscalSaidaMesmoNumero { get; set; }

        public int faturarNotaFiscalServicoMesmoNumero { get; set; }

        public int pagarComissaoAcertoViagem { get; set; }

        public int arredondarValor { get; set; }

        public int faturarAposComprovanteEntrega { get; set; }

        public int cobrarPorteBancario { get; set; }

        public int criticarContrato { get; set; }

        public int emitirAfretamentoFrotaPropria { get; set; }

        public int jogarAdiantamentoComPostoContasPagarFrotaTerceiro { get; set; }

        public System.Nullable<int> historico16 { get; set; }

        public int utilizarTabelaGeralClienteInativo { get; set; }

        public System.Nullable<int> diasInativousoTabela { get; set; }

        /// <summary>
        /// The fifteen descontar…BaseComissaoMotorista switches from here on are separate plain
        /// ints. Properties with the same pattern appear again later (descontarPedagio…,
        /// descontarCargaDescarga…, descontarSeguro…, the four descontarFreteFormula… ones and
        /// descontarValorObservacaoIcmsComissaoMotorista). These are distinct fields:
        /// descontarTaxaPedagioBaseComissaoMotorista here and descontarPedagioBaseComissaoMotorista
        /// later can hold different values.
        /// </summary>
        public int descontarTaxasecCatBaseComissaoMotorista { get; set; }

        public int descontarTaxaDespachoBaseComissaoMotorista { get; set; }

        public int descontarTaxaGrisBaseComissaoMotorista { get; set; }

        public int descontarTaxaSeguroBaseComissaoMotorista { get; set; }

        public int descontarTaxaPedagioBaseComissaoMotorista { get; set; }

        public int descontarTaxaaDEmeBaseComissaoMotorista { get; set; }

        public int descontarTaxaEntregaBaseComissaoMotorista { get; set; }

        public int descontarTaxaReembolsoBaseComissaoMotorista { get; set; }

        public int descontarTaxaDescargaBaseComissaoMotorista { get; set; }

        public int descontarFretePesoBaseComissaoMotorista { get; set; }

        public int descontarFreteMercadoriaBaseComissaoMotorista { get; set; }

        public int descontarAdicionalCargaExpressaBaseComissaoMotorista { get; set; }

        public int descontarAdicionaladValoremBaseComissaoMotorista { get; set; }

        public int descontarIcmsAcrescidoFreteBaseComissaoMotorista { get; set; }

        public int descontarComissaoVendedorBaseComissaoMotorista { get; set; }

        public int buscarFilialUnidadeDestino { get; set; }

        public int historicoAdicionarFornecedorPgDinheiro { get; set; }

        /// <summary>
        /// A second Inss pair with the Empresa suffix. It is independent of percBaseInss and
        /// percInssSobreBase above. A third pair, with the EmpresaCooperativa suffix, is declared
        /// much later, and nothing here links any of the three pairs.
        /// </summary>
        public System.Nullable<decimal> percBaseInssEmpresa { get; set; }

        public System.Nullable<decimal> percInssSobreBaseEmpresa { get; set; }

        public int bloquearEmissaoClienteEmAtraso { get; set; }

        public System.Nullable<int> diasClienteEmAtrasoBloquearEmissao { get; set; }

        public System.Nullable<int> reduzido16 { get; set; }

        public System.Nullable<int> reduzido17 { get; set; }

        public System.Nullable<int> reduzido18 { get; set; }

        public System.Nullable<int> reduzido19 { get; set; }

        public System.Nullable<int> reduzido20 { get; set; }

        public System.Nullable<int> reduzido21 { get; set; }

        public System.Nullable<int> reduzido22 { get; set; }

        public System.Nullable<int> reduzido23 { get; set; }

        public System.Nullable<int> reduzido24 { get; set; }

        public System.Nullable<int> reduzido25 { get; set; }

        public System.Nullable<int> historico17 { get; set; }

        public System.Nullable<int> historico18 { get; set; }

        public System.Nullable<int> historico19 { get; set; }

        public System.Nullable<int> historico20 { get; set; }

        public System.Nullable<int> historico21 { get; set; }

        public System.Nullable<int> historico22 { get; set; }

        public System.Nullable<int> historico23 { get; set; }

        public System.Nullable<int> historico24 { get; set; }

        public System.Nullable<int> historico25 { get; set; }

        public System.Nullable<int> centroCusto16 { get; set; }

        public System.Nullable<int> centroCusto17 { get; set; }

        public System.Nullable<int> centroCusto18 { get; set; }

        public System.Nullable<int> centroCusto19 { get; set; }

        public System.Nullable<int> centroCusto20 { get; set; }

        public System.Nullable<int> centroCusto21 { get; set; }

        public System.Nullable<int> centroCusto22 { get; set; }

        public System.Nullable<int> centroCusto23 { get; set; }

        public System.Nullable<int> centroCusto24 { get; set; }

        public System.Nullable<int> centroCusto25 { get; set; }

        /// <summary>
        /// Twelve nullable decimals in three groups of four, with the suffixes PessoaJuridica,
        /// PessoaFisica and OptanteSimples. Each group holds a percBase and a …SobreBase value for
        /// Pis and for Cofins. A fourth group of the same shape with the Cooperativa suffix is
        /// declared much later. Nothing requires a group to be filled completely.
        /// </summary>
        public System.Nullable<decimal> percBasePisPessoaJuridica { get; set; }

        public System.Nullable<decimal> percPisSobreBasePessoaJuridica { get; set; }

        public System.Nullable<decimal> percBaseCofinsPessoaJuridica { get; set; }

        public System.Nullable<decimal> percCofinsSobreBasePessoaJuridica { get; set; }

        public System.Nullable<decimal> percBasePisPessoaFisica { get; set; }

        public System.Nullable<decimal> percPisSobreBasePessoaFisica { get; set; }

        public System.Nullable<decimal> percBaseCofinsPessoaFisica { get; set; }

        public System.Nullable<decimal> percCofinsSobreBasePessoaFisica { get; set; }

        public System.Nullable<decimal> percBasePisOptanteSimples { get; set; }

        public System.Nullable<decimal> percPisSobreBaseOptanteSimples { get; set; }

        public System.Nullable<decimal> percBaseCofinsOptanteSimples { get; set; }

        public System.Nullable<decimal> percCofinsSobreBaseOptanteSimples { get; set; }

        /// <summary>
        /// The …Padrao values from here mix types. tipoOperacaoPadrao_id and
        /// naturezaOperacaoPadrao_id are nullable ints, produtoPadrao is a string, corPadrao a
        /// nullable int, and the four …Padrao_id values after it are strings.
        /// </summary>
        public System.Nullable<int> tipoOperacaoPadrao_id { get; set; }

        public System.Nullable<int> naturezaOperacaoPadrao_id { get; set; }

        public string produtoPadrao { get; set; }

        public System.Nullable<int> corPadrao { get; set; }

        /// <summary>
        /// Some _id properties are strings rather than integers: these four, and later
        /// estruturalInicialResultadoExercicio_id and estruturalFinalResultadoExercicio_id. For
        /// them the unassigned state is null, not 0. They cannot be compared numerically without
        /// parsing, and text comparison orders "10" before "9".
        /// </summary>
        public string tamanhoPadrao_id { get; set; }

        public string departamentoPadrao_id { get; set; }

        public string secaoPadrao_id { get; set; }

        public string localizacaoPadrao_id { get; set; }

        public int buscarCustosReceitas { get; set; }

        public int calcularComissaoMotoristaAcertoViagem { get; set; }

        public int apropriacaoPadrao { get; set; }

        public int buscarVendedorCadastro { get; set; }

        public int buscarConfiguracaoSegurosCliente { get; set; }

        public int emitirAfretamentoFrotaTerceiros { get; set; }

        public System.Nullable<int> filialCaixaEmPreStimo { get; set; }

        public System.Nullable<int> unidadeCaixaEmPreStimo { get; set; }

        public System.Nullable<int> caixaEmPreStimo_id { get; set; }

        /// <summary>
        /// bancoCedente is a nullable int, but the three …Cedente values after it are strings. A
        /// string keeps leading zeros and non-digit characters exactly as entered, which an int
        /// would drop or reject. Nothing here checks their format or length.
        /// </summary>
        public System.Nullable<int> bancoCedente { get; set; }

        public string agenciaCedente { get; set; }

        public string contaCedente { get; set; }

        public string codigoCedente { get; set; }

        public string modalidadePagamento { get; set; }

        public int buscarConfiguracaoPrevisaoEntregaCliente { get; set; }

        public int gerarParcelas { get; set; }

        public System.Nullable<decimal> valorFreteCortesia { get; set; }

        public string naturezaMercadoriaPadrao { get; set; }

        public string especieMercadoriaPadrao { get; set; }

        /// <summary>
        /// This property and permitirAlterarDtEmissao, declared further down, are two independent
        /// ints. Setting one leaves the other unchanged, so they can disagree, and this class does
        /// not say which one a reader uses.
        /// </summary>
        public int permitirAlterarDataEmissao { get; set; }

        public int checarDuplicidadeNotaFiscal { get; set; }

        public int tipoPesquisaFaturamento { get; set; }

        public int utilizarQuantidadeCalculoFrete { get; set; }

        public int utilizarFilialUnidadeEmissaoFiltroColetasNaoCompostas { get; set; }

        public int utilizarCentroCusto { get; set; }

        public int utilizarRedeDistribuicao { get; set; }

        /// <summary>
        /// Six …Obrigatorio switches for quantity, weight, goods value, nature, origin and
        /// destination. The …ObrigatorioNotaFiscal variants for quantity, weight and goods value
        /// are separate properties declared later, so each of those three has two independent ints.
        /// </summary>
        public int quantidadeObrigatorio { get; set; }

        public int pesoObrigatorio { get; set; }

        public int valorMercadoriaObrigatorio { get; set; }

        public int naturezaMercadoriaObrigatorio { get; set; }

        public int origemObrigatorio { get; set; }

        public int destinoObrigatorio { get; set; }

        public int informarOrigem { get; set; }

        public int informarDestino { get; set; }

        public int considerarAdiantamentoCombustivel { get; set; }

        public System.Nullable<int> tipoCustoDescontoPadrao_id { get; set; }

        public int aplicarDescontoTipoManifestoCarregamento { get; set; }

        public int aplicarDescontoTipoManifestoTransferencia { get; set; }

        public int aplicarDescontoTipoManifestoColetaDistribuicao { get; set; }

        public System.Nullable<int> ocorrenciaPadraoBloqueio_id { get; set; }

        public System.Nullable<int> motivoOcorrenciaPadraoBloqueio_id { get; set; }

        public int obrigatorioSomentePagadorFrete { get; set; }

        public int m3Obrigatorio { get; set; }

        public int dadosFreteExternoObrigatorio { get; set; }

        public int permitirAlterarDtEmissao { get; set; }

        public int obrigatorioConferente { get; set; }

        public int mostrarLegendaContasReceber { get; set; }

        public int dataEmissaoNotaFiscalMaiorDataEmissaoDocumento { get; set; }

        public int tipoPadrao { get; set; }

        public int observacaoDigitadaObrigatorio { get; set; }

        public int informarProdutoItem { get; set; }

        public int pesquisarCrt { get; set; }

        /// <summary>
        /// Two nullable decimal thresholds, followed by two nullable ints. Any of the four may be
        /// null independently of the others, and nothing here checks that a threshold comes with
        /// its ocorrencia and motivo values.
        /// </summary>
        public System.Nullable<decimal> percDivergenciaPesoGerarBo { get; set; }

        public System.Nullable<decimal> percDivergenciaValorMercadoriaGerarBo { get; set; }

        public System.Nullable<int> ocorrenciaDivergenciaGerarBo_id { get; set; }

        public System.Nullable<int> motivoOcorrenciaDivergenciaGerarBo { get; set; }

        public int tornarConsignatarioPagador { get; set; }

        public int pesquisarMic { get; set; }

        public System.Nullable<decimal> valorMaximoGratificacaoFrotaTerceiro { get; set; }

        public System.Nullable<decimal> valorMaximoAfretamentoFrotaTerceiro { get; set; }

        public int calcularPesoCubadoNotaFiscal { get; set; }

        public int aceitarPesoCubadoMenorPeso { get; set; }

        public int quantidadeObrigatorioComposicaoMic { get; set; }

        public string dadosPesosPadraoPesoBrutoCrt { get; set; }

        public string dadosPesosPadraoPesoLiquidoCrt { get; set; }

        public int buscarCondicaoPagamento { get; set; }

        public System.Nullable<int> quantidadeDiasValidarDataEmissaoNotaFiscalTransporte { get; set; }

        public int utilizarAutorizacaoCredito { get; set; }

        public int remuneracaoTrajetoFrotaPropria { get; set; }

        public string descricaoDesconto1BaseComissaoMotorista { get; set; }

        public string descricaoDesconto2BaseComissaoMotorista { get; set; }

        public string descricaoDesconto3BaseComissaoMotorista { get; set; }

        /// <summary>
        /// The three numbered slots are each split across two properties: a
        /// descricaoDescontonBaseComissaoMotorista string just above and a
        /// percDescontonBaseComissaoMotorista decimal here. Only the shared digit ties a
        /// description to its percentage. Either half can be set without the other.
        /// </summary>
        public System.Nullable<decimal> percDesconto1BaseComissaoMotorista { get; set; }

        public System.Nullable<decimal> percDesconto2BaseComissaoMotorista { get; set; }

        public System.Nullable<decimal> percDesconto3BaseComissaoMotorista { get; set; }

        public int calcularComissaoMotoristaAcertoViagemonDe { get; set; }

        public int utilizarNotaFiscal { get; set; }

        public int notaFiscalObrigatorio { get; set; }

        public int considerarReceitaManifestoTransferencia { get; set; }

        public int considerarReceitaManifestoColetaDistribuicao { get; set; }

        public int considerarReceitaManifestoCarregamento { get; set; }

        public int controlarEstoqueProdutosViaMovimentoPneus { get; set; }

        public int descontarPedagioBaseComissaoMotorista { get; set; }

        public int descontarCargaDescargaBaseComissaoMotorista { get; set; }

        public int descontarSeguroBaseComissaoMotorista { get; set; }

        public int pesquisarColeta { get; set; }

        public int valorTotalPrestacaoObrigatorio { get; set; }

        public System.Nullable<decimal> valorMinimoEnvioCnab { get; set; }

        public int tipoVencimentoDocumento { get; set; }

        public System.Nullable<int> quantidadeDiasVencimentoDocumento { get; set; }

        public int contabilizarFilialUnidade { get; set; }

        /// <summary>
        /// Seven day-of-week properties plus vencimentoFeriado. Each weekday one has a …TrocarPara
        /// partner below, but vencimentoFeriado has none, so there are eight switches and seven
        /// replacement values. Note the spelling vencimentosExta and vencimentosExtaTrocarPara when
        /// addressing those two by name.
        /// </summary>
        public int vencimentoSegunda { get; set; }

        public int vencimentoTerca { get; set; }

        public int vencimentoQuarta { get; set; }

        public int vencimentoQuinta { get; set; }

        public int vencimentosExta { get; set; }

        public int vencimentoSabado { get; set; }

        public int vencimentoDomingo { get; set; }

        public int vencimentoFeriado { get; set; }

        /// <summary>
        /// Plain ints, so each reads 0 when never set. Nothing here checks that the value names a
        /// valid day or that a replacement differs from its own day.
        /// </summary>
        public int vencimentoSegundaTrocarPara { get; set; }

        public int vencimentoTercaTrocarPara { get; set; }

        public int vencimentoQuartaTrocarPara { get; set; }

        public int vencimentoQuintaTrocarPara { get; set; }

        public int vencimentosExtaTrocarPara { get; set; }

        public int vencimentoSabadoTrocarPara { get; set; }

        public int vencimentoDomingoTrocarPara { get; set; }

        public System.Nullable<int> diasAcrescerPrevisaoEntregaQuimicoNaoUtilizado { get; set; }

        public int dataBaseCalculoVencimento { get; set; }

        public int mostrarNaturezaMercadoriaTabelaFrete { get; set; }

        public int mostrarObservacaoBrowse { get; set; }

        public int utilizarTetoInssCalculoSestSenat { get; set; }

        public int verificarSaldoCrtComposicaoMic { get; set; }

        public int permitirReimprimirAfretamentoPago { get; set; }

        public int checarDigitacaoNotasFiscais { get; set; }

        public int destinatarioDefinidoPadrao { get; set; }

        public System.Nullable<int> ocorrenciaImportacaoEDiRetornoCliente_id { get; set; }

        public int buscarConfiguracaoCalculoComissaoMotorista { get; set; }

        public int utilizarMediaConsumoFabrica { get; set; }

        public System.Nullable<int> ocorrenciaPadraoPesagem_id { get; set; }

        public int utilizarExigenciaComprovantePesagem { get; set; }

        public int utilizarExigenciaComprovanteEntrega { get; set; }

        public int controlarMaterialAcondicionamento { get; set; }

        public int checarDtEmissaoImpressao { get; set; }

        public int utilizarLegendaAfretamentoPago { get; set; }

        public System.Nullable<int> diasValidarDtEmissaoNotaFiscalTransporteMaiorDocumento { get; set; }

        public int quantidadeColetas { get; set; }

        public int quantidadeEntregas { get; set; }

        public int utilizarAcertoFinanceiro { get; set; }

        public int utilizarPesoLiquido { get; set; }

        public int utilizarPesoCalcularFrete { get; set; }

        public int utilizarPesoCalcularFreteFreteiro { get; set; }

        public int gerarPrevisaoCustoAcertoAgente { get; set; }

        public System.Nullable<int> ocorrenciaPadraoEmissaoDocumento_id { get; set; }

        public System.Nullable<int> ocorrenciaPadraoManifestoTransferencia_id { get; set; }

        public System.Nullable<int> ocorrenciaPadraoManifestoColetaDistribuicao_id { get; set; }

        public int utilizarAjustarValorFrete { get; set; }

        /// <summary>
        /// Four more dtBloquear…ate dates alongside dtBloquearContabilidadeate declared earlier.
        /// Each is separate and nullable, and nothing orders them against one another or against
        /// any other date in the class.
        /// </summary>
        public System.Nullable<DateTime> dtBloquearComposicaoate { get; set; }

        public System.Nullable<DateTime> dtBloquearCustoate { get; set; }

        public System.Nullable<DateTime> dtBloquearSeguroate { get; set; }

        public System.Nullable<DateTime> dtBloquearComissaoate { get; set; }

        public int checarProprietarioVeiculoPossuiDadosBancarios { get; set; }

        public int checarMotoristaVeiculoPossuiDadosBancarios { get; set; }

        public int calcularPesoCubadoDocumento { get; set; }

        public int quantidadeObrigatorioNotaFiscal { get; set; }

        public int pesoObrigatorioNotaFiscal { get; set; }

        public int valorMercadoriaObrigatorioNotaFiscal { get; set; }

        public int substituicaoTributariaCompoeDescontos { get; set; }

        public int dtEntregaViaComprovantePadrao { get; set; }

        /// <summary>
        /// Four pairs follow: calcularPisReter, calcularCofinsReter, calcularCsllReter and
        /// calcularIrReter, each paired with its nullable rate. The int switch is never null while
        /// its rate can be, so a record can hold a nonzero switch with a null rate. How that case
        /// is handled is left to the reader.
        /// </summary>
        public int calcularPisReter { get; set; }

        public System.Nullable<decimal> percAliquotaPisReter { get; set; }

        public int calcularCofinsReter { get; set; }

        public System.Nullable<decimal> percAliquotaCofinsReter { get; set; }

        public int calcularCsllReter { get; set; }

        public System.Nullable<decimal> percAliquotaCsllReter { get; set; }

        public int calcularIrReter { get; set; }

        public System.Nullable<decimal> percAliquotaIrReter { get; set; }

        public string observacaoImpostosFederaisReter { get; set; }

        public int pagadorFretePadrao { get; set; }

        public int utilizarValorMercadoriaCalculoFrete { get; set; }

        public int avisarUtilizadoFreteGarantia { get; set; }

        public int pedagioCompoeBaseCalculoPis { get; set; }

        public int pedagioCompoeBaseCalculoCofins { get; set; }

        public int calcularTributacao { get; set; }

        public int pesoUtilizarCalculoFrete { get; set; }

        public int utilizarReplicacaoTabelaFrete { get; set; }

        /// <summary>
        /// Six nullable ints for grupo, empresa, filial, unidade, codigo and versao. The first two
        /// resemble this record's own grupo and empresa_id key fields but are unrelated to them:
        /// nothing compares them, so they may point to this same record or to another. Any subset
        /// may be null.
        /// </summary>
        public System.Nullable<int> grupoReplicacaoTabelaFrete { get; set; }

        public System.Nullable<int> empresaReplicacaoTabelaFrete { get; set; }

        public System.Nullable<int> filialReplicacaoTabelaFrete { get; set; }

        public System.Nullable<int> unidadeReplicacaoTabelaFrete { get; set; }

        public System.Nullable<int> codigoReplicacaoTabelaFrete { get; set; }

        public System.Nullable<int> versaoReplicacaoTabelaFrete { get; set; }

        public int informarArmador { get; set; }

        public int informarDespachante { get; set; }

        public int informarAgente { get; set; }

        public int informarNavio { get; set; }

        public int adicionarCentroCustoRateioVeiculoNfe { get; set; }

        public int checarPesoMercadoriaCapacidadeCargaVeiculo { get; set; }

        public int gerarPisCofinsClienteExportaAcima50Porcento { get; set; }

        public int utilizarCentroCustoEdiCtf { get; set; }

        public int jogarDadosMotorista { get; set; }

        public int importarEdi { get; set; }

        public int solicitarEmitenteAberturaBrowse { get; set; }

        public int utilizarExigenciaBaixaMaterialAcondicionamento { get; set; }

        public int faturarConhecimentoAereoProprio { get; set; }

        public int buscarDocumentos { get; set; }

        public int sugerirDtComprovanteArquivo { get; set; }

        public int zerarValoresFreteSelecionarSemTabela { get; set; }

        public int taraObrigatorio { get; set; }

        public int validarContainerSeguroComplementar { get; set; }

        public string textoEmailCotacao { get; set; }

        public int bloquearAlteracaoFilialUnidadeDestino { get; set; }

        public int atribuirNumeroContribuinteEstrangeirodadosCliente { get; set; }

        public int operacaoInternacionalContabilizarPisCofins { get; set; }

        public int utilizarMarcador { get; set; }

        public int permitirVincularDocumento { get; set; }

        public int permitirProtocolarDocumento { get; set; }

        public int validadeDtChegadaDigitacaoComprovanteEntrega { get; set; }

        public int validadeFilialUnidadeDigitacaoComprovanteEntrega { get; set; }

        public System.Nullable<int> diasCalcularDtValidade { get; set; }

        public int validarPesoDocumentoCotacao { get; set; }

        public int validarPesoCubadoDocumentoCotacao { get; set; }

        public int validarCidadeEntregadoDocumentoCotacao { get; set; }

        public int mostrarListaCotacaoQuandoColetaNaoTeveOrigemCotacao { get; set; }

        public System.Nullable<decimal> percContribuicaoeStatutaria { get; set; }

        public int contabilizarParteNacional { get; set; }

        /// <summary>
        /// tipoTituloPadrao_id, tipoTitulosdaPadrao_id further down and tipoTitulo_id later still
        /// are three independent nullable ints. Nothing here makes them agree or picks one over
        /// another.
        /// </summary>
        public System.Nullable<int> tipoTituloPadrao_id { get; set; }

        public int utilizarFilialUnidadeEmissaoFiltroCotacoesNaoCompostas { get; set; }

        public System.Nullable<int> tipoTitulosdaPadrao_id { get; set; }

        public System.Nullable<int> quantidaeetiquetaIdentificacaoVolumeGerar { get; set; }

        public System.Nullable<int> diferenciadorNumeroPadrao { get; set; }

        public System.Nullable<int> quantidadeDiasValidarPrevisaoPagamento { get; set; }

        public System.Nullable<int> quantidadeDiasBloquearPrevisaoPagamento { get; set; }

        public int fecharAcerto { get; set; }

        public int informarHoraData { get; set; }

        public System.Nullable<decimal> percDesconto { get; set; }

        public System.Nullable<int> quantidadeDiaslimitarVencimentoAdiantamento { get; set; }

        public int permitirAlterarMarcadorChegada { get; set; }

        public int pesquisarViagem { get; set; }

        public int permitirAlterarValorCambio { get; set; }

        public int bloquearMotoristaProprio { get; set; }

        public int bloquearMotoristaAgregado { get; set; }

        public int bloquearMotoristaTerceiro { get; set; }

        public int utilizarValorRequisicao { get; set; }

        public int modoCalculoDepreciacao { get; set; }

        public System.Nullable<int> intervaloDias { get; set; }

        public int dtNotaFiscalMaiorDtDocumento { get; set; }

        public int disponibilizarUtilizacaoCotacoesSituacao { get; set; }

        public int disponibilizarUtilizacaoCotacoesDtValidade { get; set; }

        public int utilizarTrajeto { get; set; }

        public int movimentarMaterialAcondicionamentoAutomaticamente { get; set; }

        public int descontarFreteFormulaaBaseComissaoMotorista { get; set; }

        public int descontarFreteFormulabBaseComissaoMotorista { get; set; }

        public int descontarFreteFormulacBaseComissaoMotorista { get; set; }

        public int descontarFreteFormuladBaseComissaoMotorista { get; set; }

        public int obrigatorioVincularItemNfe { get; set; }

        public int obrigatorioAprovacaoOrdemCompra { get; set; }

        public System.Nullable<int> permitirReimprimir { get; set; }

        public int dtBasePrevisaoEntrega { get; set; }

        public System.Nullable<int> atribuirValorfot { get; set; }

        public System.Nullable<int> temporizadorBrowse { get; set; }

        public System.Nullable<int> permitirEmitirSemTabela { get; set; }

        public System.Nullable<int> importarProgramacaoEntregaOrdemCompra { get; set; }

        public System.Nullable<int> contabilizar { get; set; }

        /// <summary>
        /// reduzido26, historico26 and centroCusto26 are declared together as one triple, a layout
        /// the numbers 33 to 37 also follow. Numbers 27 to 32 instead come as three runs of six,
        /// one run per family.
        /// </summary>
        public System.Nullable<int> reduzido26 { get; set; }

        public System.Nullable<int> historico26 { get; set; }

        public System.Nullable<int> centroCusto26 { get; set; }

        public System.Nullable<decimal> percDescontoCooperativa { get; set; }

        public System.Nullable<int> informarTrajetoManualmente { get; set; }

        public System.Nullable<int> utilizarRotograma { get; set; }

        public System.Nullable<int> valorMercadoriaUtilizarCalculoFrete { get; set; }

        public int bloquearEmissaoOrdemServicoAberto { get; set; }

        public int checarEngateVeiculos { get; set; }

        public int contabilizarRemessaExterior { get; set; }

        public int atribuirTarasVeiculos { get; set; }

        public int viaSImprimirTarasVeiculos { get; set; }

        public int permitirAlterarTaxaPedagioCotacaoVinculada { get; set; }

        public int subtrairTaxaPedagioCotacaoVinculada { get; set; }

        public int apontamentoDiferenciado { get; set; }

        public int selecionarCondicaoEspecial { get; set; }

        public int atribuirVolumesEtiquetas { get; set; }

        public System.Nullable<int> quantidadeDiasValidarInclusao { get; set; }

        public int testarDuplicidadeDocumentoinDependenteserie { get; set; }

        public int calcularAcertoFinanceiro { get; set; }

        public System.Nullable<int> atribuirCnpjCpfCodigoDadosCliente { get; set; }

        public int informarEquipamentoRefrigeracaoItem { get; set; }

        public int totalizarRefrigeracaoEquipamento { get; set; }

        public int gerarAdiantamentoAutomatico { get; set; }

        public int calcularPesoBrutoTotalCombinado { get; set; }

        public int utilizarRemanifesto { get; set; }

        public int somarDescontoValorContabilItem { get; set; }

        public int obrigatorioOrdemAbastecimento { get; set; }

        public int bloquearEmissaoManifestoAberto { get; set; }

        /// <summary>
        /// A pair of string identifiers. Nothing here checks that both are set or that the initial
        /// value comes before the final one. Since they are strings, any ordering applied to them
        /// elsewhere is by text unless the values are parsed first.
        /// </summary>
        public string estruturalInicialResultadoExercicio_id { get; set; }

        public string estruturalFinalResultadoExercicio_id { get; set; }

        public int alterarCondicaoPagamentoLimiteCreditoultrapassado { get; set; }

        public int obrigatorioVincularColeta { get; set; }

        public System.Nullable<DateTime> dtInicioVincularColeta { get; set; }

        public int enviarPefin { get; set; }

        public int permitirVincularColetaInternacional { get; set; }

        public int formaPagamento { get; set; }

        public int informarItemDocumento { get; set; }

        public int executarVacuumCalculoBalancete { get; set; }

        public int utilizarValor { get; set; }

        public int buscarMotorista { get; set; }

        public int validarDataEmissaoComDataDigitacao { get; set; }

        public System.Nullable<int> quantidadeHorasDigitacaoAposEmissao { get; set; }

        public int utilizarValorMercadoriaEfeitoSeguro { get; set; }

        public System.Nullable<int> filtroData { get; set; }

        public System.Nullable<int> tipoTitulo_id { get; set; }

        public int fReteRedespachoPadrao { get; set; }

        public string observacaoAdiantamentoFrotaPropria { get; set; }

        public int utilizarObservacaoAdiantamentoFrotaPropria { get; set; }

        public int obrigatorioTipoTitulo { get; set; }

        public int imprimirCopiaPagamentoDinheiro { get; set; }

        public int imprimirCopiaPagamentoCheque { get; set; }

        public int imprimirCopiaPagamentoDebitoConta { get; set; }

        public int bloquearAlteracaoComposicaoChegada { get; set; }

        public int habilitarLocadoConsumoInterno { get; set; }

        public int desvincularConhecimentoManifesto { get; set; }

        public System.Nullable<decimal> valorMaximoMercadoriaNotaFiscal { get; set; }

        public int checarLimiteCredito { get; set; }

        public int mostrarProtocoloApontamentoDiferenciado { get; set; }

        public int visualizarDados { get; set; }

        public int pagarDiariaAcertoViagem { get; set; }

        public System.Nullable<int> quantidadeMaximaAdiantamentosAbertosMotoristaFrotaPropria { get; set; }

        public int obrigatorioInformarPrevisaoEntrega { get; set; }

        public System.Nullable<decimal> percBaseInssEmpresaCooperativa { get; set; }

        public System.Nullable<decimal> percInssSobreBaseEmpresaCooperativa { get; set; }

        public System.Nullable<int> reduzido27 { get; set; }

        public System.Nullable<int> reduzido28 { get; set; }

        public System.Nullable<int> reduzido29 { get; set; }

        public System.Nullable<int> reduzido30 { get; set; }

        public System.Nullable<int> reduzido31 { get; set; }

        public System.Nullable<int> reduzido32 { get; set; }

        public System.Nullable<int> historico27 { get; set; }

        public System.Nullable<int> historico28 { get; set; }

        public System.Nullable<int> historico29 { get; set; }

        public System.Nullable<int> historico30 { get; set; }

        public System.Nullable<int> historico31 { get; set; }

        public System.Nullable<int> historico32 { get; set; }

        public System.Nullable<int> centroCusto27 { get; set; }

        public System.Nullable<int> centroCusto28 { get; set; }

        public System.Nullable<int> centroCusto29 { get; set; }

        public System.Nullable<int> centroCusto30 { get; set; }

        public System.Nullable<int> centroCusto31 { get; set; }

        public System.Nullable<int> centroCusto32 { get; set; }

        /// <summary>
        /// Fourth group of Pis/Cofins percentages, with the Cooperativa suffix, matching the shape
        /// of the PessoaJuridica, PessoaFisica and OptanteSimples groups declared earlier. As with
        /// those, all four values are nullable and independent.
        /// </summary>
        public System.Nullable<decimal> percBasePisCooperativa { get; set; }

        public System.Nullable<decimal> percPisSobreBaseCooperativa { get; set; }

        public System.Nullable<decimal> percBaseCofinsCooperativa { get; set; }

        public System.Nullable<decimal> percCofinsSobreBaseCooperativa { get; set; }

        public int quandoChecarManifestoAberto { get; set; }

        public int obrigatorioInformarNumeroLacre { get; set; }

        public int enviarPlacaVeiculoNaObservacaoXml { get; set; }

        public int considerarChecarManifestoAberto { get; set; }

        public int permitirInformarDescontoComissao { get; set; }

        public int informarTipoTituloaoCompor { get; set; }

        public int destinatarioPagadorFrete { get; set; }

        public System.Nullable<decimal> percPisRentabilidade { get; set; }

        public System.Nullable<decimal> percCofinsRentabilidade { get; set; }

        public int filtrarImportacaoXml { get; set; }

        public int considerarDestinatarioEnderecoEntregaFiltroCotacao { get; set; }

        public int utilizarContaContabil { get; set; }

        public int obrigatorioCentroCusto { get; set; }

        /// <summary>
        /// First pair of situacaoTributaria… strings. Six more Pis/Cofins pairs are spread through
        /// the rest of the class: PessoaFisica, OptantePeloSimples, Cooperativa,
        /// ExportaAcima50Porcento, EntregaExterior and ColetaExterior, fourteen strings in all.
        /// Each is free text here; nothing checks its content or length.
        /// </summary>
        public string situacaoTributariaPisPadrao { get; set; }

        public string situacaoTributariaCofinsPadrao { get; set; }

        public int reentregaInformarctrcOrigem { get; set; }

        public int complementarInformarctrcOrigem { get; set; }

        public int devolucaoInformarctrcOrigem { get; set; }

        public int cortesiaInformarctrcOrigem { get; set; }

        public int complementarImpostoInformarctrcOrigem { get; set; }

        public System.Nullable<int> limiteDiferencaMarcador { get; set; }

        public int emitirDocumento { get; set; }

        public string codigoProdutoExportacao { get; set; }

        public string codigoProdutoImportacao { get; set; }

        public string codigoContaBroker { get; set; }

        public int tipoContaPermitido { get; set; }

        public int acaoDuplicidadeNotaFiscal { get; set; }

        public System.Nullable<decimal> percPedagioDocumentoSemTabelaFrete { get; set; }

        public int considerarChecagemAtrasoPagamentoCliente { get; set; }

        /// <summary>
        /// Identifier paired with the padraoEdiProcessar object property at the end of the class.
        /// As with empresa_id, the two are independent auto-properties, and this class does not
        /// keep them in sync. The two strings that follow are stored as given.
        /// </summary>
        public System.Nullable<int> padraoEdiProcessar_id { get; set; }

        public string nomePastaEdiArquivosProcessar { get; set; }

        public string comandoEdiProcessar { get; set; }

        public int permitiInformarLivremente { get; set; }

        public int utilizarEspecieMercadoriaXml { get; set; }

        public int utilizarNaturezaMercadoriaXml { get; set; }

        public int contabilizarRateioVeiculo { get; set; }

        public string situacaoTributariaPisPessoaFisicaPadrao { get; set; }

        public string situacaoTributariaCofinsPessoaFisicaPadrao { get; set; }

        public int expedidorAtualizarLocalColeta { get; set; }

        public int recebedorAtualizarLocalEntrega { get; set; }

        public int conferirEnderecoClienteImportarcaoXml { get; set; }

        public int informarultimAContaUtilizada { get; set; }

        public int obrigatorioDocumentoRecebedorMercadoria { get; set; }

        public System.Nullable<int> quantidadeMinimaCaracteresRecebedorMercadoria { get; set; }

        public int obrigatorioDataAgendamento { get; set; }

        public int calcularAcertoFinanceiroTipoFrota { get; set; }

        public int atribuirAcertoFinanceiroCustoViagem { get; set; }

        public int informarMotorista { get; set; }

        public int obrigatorioExpedidorRemetenteEstrangeiro { get; set; }

        public System.Nullable<int> obrigatorioRecebedorDestinatarioEstrangeiro { get; set; }

        public int verificarValidadeApoliceSeguroCliente { get; set; }

        public System.Nullable<int> diasAvisarAntecedenciaVencimentoApoliceSeguroCliente { get; set; }

        public int redespachoAtualizarLocalEntrega { get; set; }

        public int utilizarValorMercadoriaCalculoFreteXml { get; set; }

        public int utilizarQuantidadeCalculoFreteXml { get; set; }

        public int liberarEmissaoInadimplenteQuandoPossuirColetaVinculadaLiberada { get; set; }

        public string situacaoTributariaPisOptantePeloSimplesPadrao { get; set; }

        public string situacaoTributariaCofinsOptantePeloSimplesPadrao { get; set; }

        public int permitirExcluirDocumentoEntregue { get; set; }

        public int posicaoCnabPadraoCompor { get; set; }

        public int quantidadeCalculoFreteObrigatorio { get; set; }

        public string situacaoTributariaPisCooperativaPadrao { get; set; }

        public string situacaoTributariaCofinsCooperativaPadrao { get; set; }

        public int permitirAlterarValorFreteCotacaoVinculada { get; set; }

        public int obrigatorioSituacaoTributaria { get; set; }

        public int obrigatorioNaturezaOperacao { get; set; }

        public int obrigatorioTipoOperacao { get; set; }

        public int mostrarCotacao { get; set; }

        public System.Nullable<int> tipoContatoReceberNotaFiscal_id { get; set; }

        public int obrigatorioCarga { get; set; }

        public int informarClassificacaoFileLogic { get; set; }

        public int gerarFileLogic { get; set; }

        public int considerarPedagioDestacadoDocumentoComoPedagio { get; set; }

        public int utilizarComoValorBasePisCofins { get; set; }

        public int permitirDeletarFaturaProcessada { get; set; }

        public int habilitarItensGeraDocumento { get; set; }

        public int obrigatorioDTPrevisaoFechamento { get; set; }

        public int filtrarPorPeriodo { get; set; }

        public int regraduplicAcaoCarga { get; set; }

        public int permitirEmissaoClienteInadimplenteXml { get; set; }

        public int utilizarPefVeiculoProprio { get; set; }

        public int utilizarPefVeiculoTerceiro { get; set; }

        public int utilizarPefVeiculoAgregado { get; set; }

        /// <summary>
        /// A string cnpjCpfCodigo… value paired with a nullable vinculo…_id. The same shape recurs
        /// later with the Integracao suffix. Neither pair is checked for completeness: either
        /// member may be set alone.
        /// </summary>
        public string cnpjCpfCodigoAdministradoraPefPadrao { get; set; }

        public System.Nullable<int> vinculoAdministradoraPefPadrao_id { get; set; }

        public int gerarPef { get; set; }

        public int apropriarCreditoPisCofins { get; set; }

        public string situacaoTributariaPisExportaAcima50PorcentoPadrao { get; set; }

        public string situacaoTributariaCofinsExportaAcima50PorcentoPadrao { get; set; }

        public int acaoAcertoViagemMesmoPeriodoMotorista { get; set; }

        public int abrangenciaAcertoViagemMesmoPeriodoMotorista { get; set; }

        public int obrigatorioValorCambioEmissao { get; set; }

        public int permitirIncluIrDocumentoEntregue { get; set; }

        public int permitirUtilizar { get; set; }

        public int nivelMostrarDados { get; set; }

        public int permitirSomenteDocumentosMesmaViagemComposicao { get; set; }

        public int contabilizarDepreciacaoFilialUnidade { get; set; }

        public int alterarDocumentoGerado { get; set; }

        public int buscarXml { get; set; }

        public int utilizarRastreamento { get; set; }

        public int atualizarCadastros { get; set; }

        public int disponibilizarVinculacao { get; set; }

        public System.Nullable<int> quantidadeMaximaItens { get; set; }

        public int verificarCentroCustoPermitidoFilialUnidade { get; set; }

        public int contabilizarRateioVeiculoEmpresaDiferente { get; set; }

        public int contabilizarFilialUnidadeEmpresaDiferente { get; set; }

        public int situacaoEmissao { get; set; }

        public int utilizarFreteCarreteiroAcertado { get; set; }

        public int utilizarOrdemAbastecimento { get; set; }

        public int obrigatorioFreteCarreteiroAcertado { get; set; }

        public int informarValor { get; set; }

        public int obrigatorioValor { get; set; }

        public int obrigatorioFornecedor { get; set; }

        public int utilizarControleRentabilidade { get; set; }

        public System.Nullable<int> controleRentabilidade_id { get; set; }

        public int acaoPagadorFreteDocumentoColetaVinculada { get; set; }

        public int acaoPagadorFreteDocumentoCotacaoVinculada { get; set; }

        public int acaoPagadorFreteDocumentoEmissaoXml { get; set; }

        public System.Nullable<decimal> valorFReteReferenciaAgregado { get; set; }

        public int considerarComoPreponderantementeExportador { get; set; }

        public int transmitirPef { get; set; }

        public int valorRateioDiferenteValorNota { get; set; }

        public int permitirDataMaiorAtual { get; set; }

        public System.Nullable<decimal> valorMaximoDiario { get; set; }

        public int obrigatorioDtEntrega { get; set; }

        public int alimentarNotasFiscaisNumeroPedido { get; set; }

        public int jogarNumeroPedidoObservacaoAutomatica { get; set; }

        public string nomeJogarNumeroPedidoObservacaoAutomatica { get; set; }

        public int emissaoParaRedespachoUtilizandoXml { get; set; }

        public int pagadorEmissaoParaRedespachoUtilizandoXml { get; set; }

        public System.Nullable<int> ocorrenciaPadraoGerarBoConferenciadivergente { get; set; }

        public int montagemValorDepreciar { get; set; }

        public int calcularValorCustoPedagioViagemFrotaAgregado { get; set; }

        public int calcularValorCustoPedagioViagemFrotaTerceiro { get; set; }

        public int tipoAbastecimentoFrotaTerceiro { get; set; }

        public int tipoAbastecimentoFrotaAgregado { get; set; }

        public int calcularPisEntregaExterior { get; set; }

        public int calcularPisColetaExterior { get; set; }

        /// <summary>
        /// The EntregaExterior and ColetaExterior settings are interleaved. Two calcularPis… ints
        /// are followed by two situacaoTributariaPis… strings, and then the same four for Cofins.
        /// Match them by suffix, not by position.
        /// </summary>
        public string situacaoTributariaPisEntregaExteriorPadrao { get; set; }

        public string situacaoTributariaPisColetaExteriorPadrao { get; set; }

        public int calcularCofinsEntregaExterior { get; set; }

        public int calcularCofinsColetaExterior { get; set; }

        public string situacaoTributariaCofinsEntregaExteriorPadrao { get; set; }

        public string situacaoTributariaCofinsColetaExteriorPadrao { get; set; }

        public System.Nullable<int> quantidadeDiasretroAtivosValidarAdiantamento { get; set; }

        public System.Nullable<int> quantidadeDiasBloqueioSemEmissao { get; set; }

        public int formaDefinicaoSituacaoTributariaIcms { get; set; }

        public int liberarValePedagioAutomaticamente { get; set; }

        public string cnpjCpfCodigoAdministradoraIntegracaoPadrao { get; set; }

        public System.Nullable<int> vinculoAdministradoraIntegracaoPadrao_id { get; set; }

        public int integrarValePedagioAdministradora { get; set; }

        public System.Nullable<int> quantidadeDiasManterXml { get; set; }

        public int formaAcerto { get; set; }

        public int sugerirBancoImpressao { get; set; }

        public int obrigatorioInformarTemperatura { get; set; }

        public int mostrarMensagemGerenciadoraRisco { get; set; }

        public string mensagemGerenciadoraRisco { get; set; }

        public int dadosSeguradoraObrigatorios { get; set; }

        public int informarleiTransparenciaNivel { get; set; }

        public int pesquisarNotaFiscalSaida { get; set; }

        public int pesquisarNotaFiscalCliente { get; set; }

        public int gerarMdfe { get; set; }

        public int transmitirMdfe { get; set; }

        public int encerrarMdfe { get; set; }

        public System.Nullable<int> documentoEletronicoEventoEncerramento_id { get; set; }

        public System.Nullable<int> documentoEletronicoEventoCancelamento_id { get; set; }

        public int validarValorMercadoriaDocumentoCotacao { get; set; }

        public int regraValidarVinculacaoCotacao { get; set; }

        /// <summary>
        /// A nullable decimal kept apart from arredondarValor, a plain int declared much earlier.
        /// The two are separate fields, and nothing here applies one to the other.
        /// </summary>
        public System.Nullable<decimal> valorMaximoarredondamento { get; set; }

        public int impostos { get; set; }

        public int regraQuantidadeEntregas { get; set; }

        public int filtrarColetas { get; set; }

        public int enviarEmailPara { get; set; }

        public System.Nullable<int> quantidadeDiasVencimentoAdiantamento { get; set; }

        public System.Nullable<int> quantidadeDiasVencimentoImpostos { get; set; }

        public int definicaotacequiParado { get; set; }

        public int formaControle { get; set; }

        public System.Nullable<int> reduzido33 { get; set; }

        public System.Nullable<int> historico33 { get; set; }

        public System.Nullable<int> centroCusto33 { get; set; }

        public int situacaoValePedagioPef { get; set; }

        public int situacaoPef { get; set; }

        public System.Nullable<int> historicoAdicionarNroTituloPgPef { get; set; }

        public int vincularNotaFiscalEntrada { get; set; }

        public int validarcfop { get; set; }

        public int mostrarTitulosComporAfretamento { get; set; }

        public System.Nullable<int> ocorrenciaPadraoGerarBoEquipamentoPendente_id { get; set; }

        public int verificainadimplenciaManifesto { get; set; }

        public int obrigatorioInformarManifesto { get; set; }

        public int checarEquipamentoPendente { get; set; }

        public int acaoPadraoEquipamentoPendente { get; set; }

        public int comissaoAcertoViagem { get; set; }

        public System.Nullable<int> documentoEletronicoEventoCartaCorrecao_id { get; set; }

        public int informarRecebedorBaixacanhoto { get; set; }

        public int validarDestinatarioXml { get; set; }

        public System.Nullable<int> gerareSocial { get; set; }

        public System.Nullable<int> importariNfcplNfe { get; set; }

        public int utilizarComoValorBaseIrrfInss { get; set; }

        public int documentoPodeAlterarDadosoriginadosNotaFiscalClienteXml { get; set; }

        public int permitirAlterarManualmenteDadosoriginadossNotaFiscalClienteXml { get; set; }

        public int regraCalculoComissao { get; set; }

        public int enderecoUtilizarVinculacaoColetas { get; set; }

        public int enderecoUtilizarVinculacaoCotacoes { get; set; }

        public int vincularColetaItem { get; set; }

        public int validarItensNotas { get; set; }

        public int calcularComissao { get; set; }

        public System.Nullable<int> gerarManifestoTransferenciaporEtag { get; set; }

        public int considerarCidadeManifestoViagemCarregamento { get; set; }

        public int realizarCalculoFrete { get; set; }

        public int permitirVincularNotasFiscais { get; set; }

        public int nivelconsolIdAcaoCargaColetas { get; set; }

        public System.Nullable<int> modoCalculoDepreciacaoPisCofins { get; set; }

        public int filtrarAdiantamentoPorMotorista { get; set; }

        public System.Nullable<DateTime> dtInicioFiltrarComposicao { get; set; }

        public System.Nullable<int> tRuncarImpostoPis { get; set; }

        public System.Nullable<int> tRuncarImpostoCofins { get; set; }

        public int condicaoPagamentoUtilizarColetaVinculada { get; set; }

        public int condicaoPagamentoUtilizarCotacaoVinculada { get; set; }

        public int formaimputAcaoDadosIdentificacaoDocumento { get; set; }

        public int permitirSistemaAlterarTipoCargaComplementarFrete { get; set; }

        public int validarValoresComXml { get; set; }

        public int obrigatorioVincularNotaSimplificada { get; set; }

        public int validarValoresComContratoParceria { get; set; }

        public int validarValoresDocumentosVinculados { get; set; }

        public System.Nullable<int> processarmacroChegadaManifesto { get; set; }

        public System.Nullable<int> adicionarAcertoFinanceiro { get; set; }

        public System.Nullable<int> ocorrenciaPadraoGerarBoConferenciasObra { get; set; }

        /// <summary>
        /// Six motivoOcorrenciaBo… nullable ints declared here. A seventh, declared later, carries
        /// an _id suffix (motivoOcorrenciaBoCarregamentoColeta_id), so the members of this set
        /// cannot all be found by one name pattern.
        /// </summary>
        public System.Nullable<int> motivoOcorrenciaBoCarregamentoEntrega { get; set; }

        public System.Nullable<int> motivoOcorrenciaBoDescargaTransferencia { get; set; }

        public System.Nullable<int> motivoOcorrenciaBoCarregamentoTransferencia { get; set; }

        public System.Nullable<int> motivoOcorrenciaBoDescargaColeta { get; set; }

        public System.Nullable<int> motivoOcorrenciaBoDescargaColetasObra { get; set; }

        public System.Nullable<int> motivoOcorrenciaBoDescargaTransferenciasObra { get; set; }

        public int permitirrEManifestarDocumentos { get; set; }

        public System.Nullable<int> permitirAlterarComposicaoDocumentoPossuirMdfe { get; set; }

        public int utilizarAdiantamentoClienteParaAbatimento { get; set; }

        public int estadoPadrao { get; set; }

        public int valorUtilizarEdiCtf { get; set; }

        public int regraGerarColetaAutomatica { get; set; }

        public int importarVeiculo { get; set; }

        public int enviarDocumentosColetor { get; set; }

        public System.Nullable<int> carregarTrajetosGestaoTransferenciaCrossdocking { get; set; }

        public int filtrarFilialUnidadereImpressaoEtiquetas { get; set; }

        public int descargaColetasemVeiculoGerarNotaXml { get; set; }

        public int descargaColetasemVeiculoEnviarEtiquetasLocalUtilizacao { get; set; }

        /// <summary>
        /// calculoCustoAgregados is nullable, while calculoCustoDeViagem next to it is a plain int
        /// that defaults to 0.
        /// </summary>
        public System.Nullable<int> calculoCustoAgregados { get; set; }

        public int calculoCustoDeViagem { get; set; }

        public System.Nullable<int> motivoOcorrenciaBoCarregamentoColeta_id { get; set; }

        public int importarItensdoXml { get; set; }

        public int prazoEntregaUtilizarCotacaoVinculada { get; set; }

        public System.Nullable<int> importarQuantidadeVolumes { get; set; }

        public int validarRemetenteXml { get; set; }

        public int vincularManifestoMotoristaDiferente { get; set; }

        public System.Nullable<int> codigoUsuario { get; set; }

        public int adicionarCentroDeCustodoVeiculoParaAcertoDeViagem { get; set; }

        public int obrigatorioCentroCustooc { get; set; }

        public int jogarSaldoComPostoContaApagar { get; set; }

        public System.Nullable<int> controlarEstoqueProdutosViaTransferenciaPneus { get; set; }

        public System.Nullable<int> processarmacroDeEnvioDeEmailaoEmitirManifesto { get; set; }

        public int bloquearTrocaDestinoAposDataChegada { get; set; }

        public int utilizarViagemVeiculoProprio { get; set; }

        public int utilizarViagemVeiculoAgregado { get; set; }

        public int utilizarViagemVeiculoTerceiro { get; set; }

        public System.Nullable<int> ocorrenciaPadraoCancelamentoManifesto { get; set; }

        public System.Nullable<int> processarOcorrenciaDeEnvioDeEmailaoCancelarManifesto { get; set; }

        public int utilizarOperacao { get; set; }

        public System.Nullable<int> reduzido34 { get; set; }

        public System.Nullable<int> historico34 { get; set; }

        public System.Nullable<int> centroCusto34 { get; set; }

        public int icmsCompoeBaseCalculoPis { get; set; }

        public int icmsCompoeBaseCalculoCofins { get; set; }

        public int acertoFinanceiroComSemPef { get; set; }

        public System.Nullable<int> importarPesonoPesoBruto { get; set; }

        public System.Nullable<int> preponDeranteUtilizarNaturezaMercadoriaXml { get; set; }

        public int enviarValorPefin { get; set; }

        public int permiteVincularEtiquetaNotaUtilizada { get; set; }

        public int filtrarConhecimentoViaXml { get; set; }

        public System.Nullable<int> ocorrenciaPadraoSemDocumento { get; set; }

        public System.Nullable<int> motivoPadraoSemDocumento { get; set; }

        public System.Nullable<int> lancarLiquidoTitulo { get; set; }

        public int detalharImpostodoAfretamentonoCusto { get; set; }

        /// <summary>
        /// Four permitirrEManifestarManifesto… switches, plain ints, separate from
        /// permitirrEManifestarDocumentos declared earlier. Note the doubled "rr" when addressing
        /// them by name.
        /// </summary>
        public int permitirrEManifestarManifestoTransferencia { get; set; }

        public int permitirrEManifestarManifestoColetaEDistribuicao { get; set; }

        public int permitirrEManifestarManifestoCarregamento { get; set; }

        public int permitirrEManifestarManifestoVazio { get; set; }
        public int vincularItemColetaItemNfColeta { get; set; }
        public int descontarValorObservacaoIcmsComissaoMotorista { get; set; }
        public int utilizarCentroCustoCreditoMotorista { get; set; }
        /// <summary>
        /// The last three triples bring reduzido, historico and centroCusto up to 37 each. key()
        /// and keyToString() read none of these families, so adding or removing such slots does not
        /// change either helper's output.
        /// </summary>
        public System.Nullable<int> reduzido35 { get; set; }
        public System.Nullable<int> historico35 { get; set; }
        public System.Nullable<int> centroCusto35 { get; set; }
        public System.Nullable<int> reduzido36 { get; set; }
        public System.Nullable<int> historico36 { get; set; }
        public System.Nullable<int> centroCusto36 { get; set; }
        public System.Nullable<int> reduzido37 { get; set; }
        public System.Nullable<int> historico37 { get; set; }
        public System.Nullable<int> centroCusto37 { get; set; }
        public int realizarControlePneuProprio { get; set; }
        public System.Nullable<int> documentoEletronicoEventoInclusaoMotorista { get; set; }
        public int enviarPlacaCarretaPef { get; set; }
        public int zerarValoresSeguroSubContratacao { get; set; }
        public int atualizarEnderecoClienteViaXml { get; set; }
        public int importarItensXmlDocumentoEletronicoItem { get; set; }
        public int permitirIncluIrManualmenteRemanifesto { get; set; }
        public System.Nullable<int> buscarTipoCargaeTipoFreteColetaQuandoExiStIramBos { get; set; }
        public int alterarOrdemAbastecimentoVinculada { get; set; }
        public System.Nullable<int> gerarParcelasQuandoFilialEmissoraforPagadorFrete { get; set; }
        public int filtrarFilialUnidade { get; set; }
        public int importarM3Xml { get; set; }
        /// <summary>
        /// Nullable decimal declared beside importarM3Xml, a plain int. Nothing in this class uses
        /// the value in any conversion; it is stored as given.
        /// </summary>
        public System.Nullable<decimal> valorConversaoM3 { get; set; }
        public System.Nullable<int> utilizarDescontoContrato { get; set; }
        public System.Nullable<int> tipoCustoContrato_id { get; set; }
        public int utilizarRemuneracaoTabelaFrete { get; set; }
        public System.Nullable<int> complementoTipoPadrao { get; set; }
        public int complementoTipoObrigatorio { get; set; }
        public System.Nullable<int> utilizarDepositoNaoIdentificadoParaAbatimento { get; set; }
        public int buscarPesoCalculocubagEmItemNota { get; set; }
        public System.Nullable<int> encerrarPefaoPagarSaldo { get; set; }
        /// <summary>
        /// Declared virtual, so a subclass can override the getters and setters. Nothing in this
        /// class loads these objects, so they stay null until a caller or loader assigns them. They
        /// are not read by key() or keyToString().
        /// </summary>
        public virtual Empresa empresa { get; set; }
        public virtual EdiTipo padraoEdiProcessar { get; set; }
        public virtual TipoDocumento tipoDocumento { get; set; }

        /// <summary>
        /// Builds a readable form of the three key fields in the same order key() uses. For grupo
        /// 1, empresa_id 20 and tipoDocumento_id 3 the result is "Grupo 1, Empresa 20, Tipo
        /// Documento 3, ". Every segment, the last included, ends with a comma and a space. Unset
        /// key fields print as 0, never as blank.
        /// </summary>
        public string keyToString()
        {
            // A StringBuilder gathers the three AppendFormat segments into one buffer, which
            // ToString turns into the result string at the end.
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            // AppendFormat formats the int with the current culture. With no format specifier,
            // only the way a negative sign is shown could vary between cultures.
            str.AppendFormat("Grupo {0}, ", this.grupo);
            str.AppendFormat("Empresa {0}, ", this.empresa_id);
            str.AppendFormat("Tipo Documento {0}, ", this.tipoDocumento_id);

            // Returns a new string each call, so later changes to the key fields do not alter text
            // already returned.
            return str.ToString();
        }
        /// <summary>
        /// Returns the key as a new three-element array: grupo, empresa_id, tipoDocumento_id. For
        /// grupo 1, empresa_id 20 and tipoDocumento_id 3 the result is { 1, 20, 3 }. Each call
        /// allocates a fresh array, so two calls give different array references even for the same
        /// values. Comparing them with == therefore compares references; comparing them element by
        /// element compares the values.
        /// </summary>
        public object[] key()
        {
            // Fixed length 3, matching the three SetValue calls below. Adding a key field would
            // need both a larger size and another SetValue.
            object[] key = new object[3];

            // SetValue stores each int boxed as an object, the same as assigning key[0] =
            // this.grupo. The values are copied at this moment, so later changes to the fields do
            // not reach an array already returned.
            key.SetValue(this.grupo, 0);
            key.SetValue(this.empresa_id, 1);
            key.SetValue(this.tipoDocumento_id, 2);

            return key;
        }
    }
}
