/*
 * Maps the EmpresaParametro entity onto the empresa_parametro table in the public schema, using
 * the Entity Framework 6 fluent API. All of the work happens in the constructor. It declares a
 * three-part key and then names the column behind each scalar property, one Property call at a
 * time. Along the way it marks many properties as required and gives a few text properties a
 * maximum length. It finishes by linking the entity to its empresa, padraoEdiProcessar and
 * tipoDocumento principals through foreign keys that reuse the key columns; nothing here runs per
 * query, the settings only shape the model EF builds and then caches for the context type.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Model;

namespace DAL.Mapping {
    /// <summary>
    /// Inheriting EntityTypeConfiguration&lt;EmpresaParametro&gt; makes every call in the
    /// constructor configure that one entity type; the class also implements Base.IMapping. Every
    /// column name written here must match the live table exactly. When EF materialises an
    /// EmpresaParametro it selects all mapped columns, so one misspelt name makes every query on
    /// this entity fail, not only queries that use that property.
    /// </summary>
    public class EmpresaParametroMap:EntityTypeConfiguration<EmpresaParametro>, Base.IMapping {

        /// <summary>
        /// The constructor holds every configuration step, and the model only sees the result once
        /// the instance is added to a model builder's configurations. The order of the Property
        /// calls has no effect on the model, and configuring the same property again later would
        /// override the facets set here. The relationship calls at the end depend on grupo,
        /// empresa_id and tipoDocumento_id being the same properties that form the key.
        /// </summary>
        public EmpresaParametroMap() {
            // The primary key is composite, and the order of the anonymous-type members (grupo,
            // empresa_id, tipoDocumento_id) is the key order EF uses when it matches foreign keys.
            // The table holds one row per combination. For grupo 1 and empresa_id 2 there can be a
            // row for tipoDocumento_id 3 and another for 4, but a second (1, 2, 3) row violates
            // the key. EF also refuses to change key values on a tracked entity, so moving a row
            // to another key means removing it and adding a new entity.
            HasKey(t => new { t.grupo, t.empresa_id, t.tipoDocumento_id });

            //TABLE
            ToTable("empresa_parametro", "public");

            //PROPERTY

            Property(t => t.grupo)
                .HasColumnName("grupo")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // The property empresa_id is stored in a column named empresa, without the _id suffix,
            // and the other *_id properties below follow the same pattern.
            // DatabaseGeneratedOption.None tells EF to send the value the caller assigned in the
            // INSERT and not to expect the database to generate it. An entity added without
            // setting it therefore stores the property type's default value.
            Property(t => t.empresa_id)
                .HasColumnName("empresa")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // The property tipoDocumento_id maps to the column tipodocumento and is the third key
            // part. It is also the only column in the tipoDocumento foreign key, so that principal
            // is not qualified by grupo or empresa_id. Rows of different groups and empresas can
            // therefore reference the same tipoDocumento, while each of them still keeps at most
            // one row per tipoDocumento_id.
            Property(t => t.tipoDocumento_id)
                .HasColumnName("tipodocumento")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // Neither dtinc nor the dtAlt mapping below has IsRequired, so whether their columns
            // accept null follows the property types in the model. A reference or Nullable<T>
            // property stays optional, while a non-nullable value type is required by EF
            // convention anyway.
            Property(t => t.dtinc)
                .HasColumnName("dtinc");

            // The mixed-case property dtAlt is written to the all-lower-case column dtalt. Without
            // HasColumnName, EF would use the property name dtAlt verbatim, and whether that still
            // found dtalt would depend on how the database compares identifier case.
            Property(t => t.dtAlt)
                .HasColumnName("dtalt");

            // The numbered reduzido, historico and centroCusto properties form parallel families
            // that continue far beyond this block and are mapped in batches scattered through the
            // constructor, not in one place. Each number needs its own Property call as well as a
            // model property. Its column is the property name in lower case, for example reduzido7
            // to reduzido7 and centroCusto12 to centrocusto12.
            Property(t => t.reduzido1)
                .HasColumnName("reduzido1");

            Property(t => t.reduzido2)
                .HasColumnName("reduzido2");

            Property(t => t.reduzido3)
                .HasColumnName("reduzido3");

            Property(t => t.reduzido4)
                .HasColumnName("reduzido4");

            Property(t => t.reduzido5)
                .HasColumnName("reduzido5");

            Property(t => t.reduzido6)
                .HasColumnName("reduzido6");

            Property(t => t.reduzido7)
                .HasColumnName("reduzido7");

            Property(t => t.reduzido8)
                .HasColumnName("reduzido8");

            Property(t => t.reduzido9)
                .HasColumnName("reduzido9");

            Property(t => t.reduzido10)
                .HasColumnName("reduzido10");

            // Each historico property maps to a column of the same name and carries no facet.
            // Type, nullability and any length therefore come from the model alone, and EF
            // validation adds no length check of its own for these columns.
            Property(t => t.historico1)
                .HasColumnName("historico1");

            Property(t => t.historico2)
                .HasColumnName("historico2");

            Property(t => t.historico3)
                .HasColumnName("historico3");

            Property(t => t.historico4)
                .HasColumnName("historico4");

            Property(t => t.historico5)
                .HasColumnName("historico5");

            Property(t => t.historico6)
                .HasColumnName("historico6");

            Property(t => t.historico7)
                .HasColumnName("historico7");

            Property(t => t.historico8)
                .HasColumnName("historico8");

            Property(t => t.historico9)
                .HasColumnName("historico9");

            Property(t => t.historico10)
                .HasColumnName("historico10");

            Property(t => t.historico11)
                .HasColumnName("historico11");

            Property(t => t.historico12)
                .HasColumnName("historico12");

            Property(t => t.historico13)
                .HasColumnName("historico13");

            Property(t => t.historico14)
                .HasColumnName("historico14");

            Property(t => t.historico15)
                .HasColumnName("historico15");

            // The numerarAdtoAutomatico flag and the properties after it, up to
            // dtBloquearContabilidadeate, carry no IsRequired. Their nullability is whatever their
            // CLR types allow, so if a type is nullable, EF writes null for any value the caller
            // leaves unset.
            Property(t => t.numerarAdtoAutomatico)
                .HasColumnName("numeraradtoautomatico");

            // The historicoAdicionar* properties from Placa through FornecedorPgCheque each map to
            // the fully lower-cased form of the property name. Later members of the same family,
            // such as historicoAdicionarFornecedorPgDinheiro, are marked required instead.
            // Mappings with similar names therefore do not all share the same nullability.
            Property(t => t.historicoAdicionarPlaca)
                .HasColumnName("historicoadicionarplaca");

            Property(t => t.historicoAdicionarMotorista)
                .HasColumnName("historicoadicionarmotorista");

            Property(t => t.historicoAdicionarNroChequePgCheque)
                .HasColumnName("historicoadicionarnrochequepgcheque");

            Property(t => t.historicoAdicionarNroTituloPgCheque)
                .HasColumnName("historicoadicionarnrotitulopgcheque");

            Property(t => t.historicoAdicionarFornecedorPgCheque)
                .HasColumnName("historicoadicionarfornecedorpgcheque");

            // The properties bancoPadrao and caixaPadrao (further down) have no _id suffix and no
            // relationship is configured for them. EF treats them only as values stored in the
            // bancopadrao and caixapadrao columns and checks no link to any other table through
            // this mapping.
            Property(t => t.bancoPadrao)
                .HasColumnName("bancopadrao");

            Property(t => t.historicoAdicionarNroTituloPgDebConta)
                .HasColumnName("historicoadicionarnrotitulopgdebconta");

            Property(t => t.situacaoDebConta)
                .HasColumnName("situacaodebconta");

            Property(t => t.caixaPadrao)
                .HasColumnName("caixapadrao");

            Property(t => t.historicoAdicionarNroTituloPgDinheiro)
                .HasColumnName("historicoadicionarnrotitulopgdinheiro");

            // No HasPrecision or other numeric facet is set anywhere in this configuration. For
            // decimal properties such as pesoCasasDecimais or the perc* and valor* members,
            // precision and scale therefore come from EF and provider defaults for the property
            // type.
            Property(t => t.pesoCasasDecimais)
                .HasColumnName("pesocasasdecimais");

            Property(t => t.utilizarPesoBruto)
                .HasColumnName("utilizarpesobruto");

            Property(t => t.digitarItensNotaFiscal)
                .HasColumnName("digitaritensnotafiscal");

            Property(t => t.utilizarNotaFiscalMae)
                .HasColumnName("utilizarnotafiscalmae");

            // The trio porteBancario, valorPorteBancario and valorBasePorteBancario maps to three
            // independent optional columns. This mapping sets no rule between them, so any
            // consistency among the three values has to be kept by the code that writes them, not
            // by EF.
            Property(t => t.porteBancario)
                .HasColumnName("portebancario");

            Property(t => t.valorPorteBancario)
                .HasColumnName("valorportebancario");

            Property(t => t.valorBasePorteBancario)
                .HasColumnName("valorbaseportebancario");

            // The property situacaotraNferenciatb has an upper-case N in the middle, but its
            // column is plain lower case, situacaotranferenciatb. Search for the column text when
            // tracing this setting in the database, and for the exact property spelling when
            // tracing it in code.
            Property(t => t.situacaotraNferenciatb)
                .HasColumnName("situacaotranferenciatb");

            Property(t => t.reduzidoCusto)
                .HasColumnName("reduzidocusto");

            Property(t => t.reduzidoResultado)
                .HasColumnName("reduzidoresultado");

            // The percAliquota* values are mapped as plain optional columns. Any range such as 0
            // to 100 is not enforced here, so a negative or oversized percentage reaches the
            // database unchecked by EF.
            Property(t => t.percAliquotaContribuicaoSocial)
                .HasColumnName("percaliquotacontribuicaosocial");

            Property(t => t.percAliquotaIr)
                .HasColumnName("percaliquotair");

            // The seven faturar* properties from faturarConhecimento through
            // faturarConhecimentoInternacional are optional in this mapping. Later faturar*
            // members such as faturarNotaFiscalSaidaMesmoNumero and faturarAposComprovanteEntrega
            // are marked IsRequired, so the two groups differ in how EF treats a null value.
            Property(t => t.faturarConhecimento)
                .HasColumnName("faturarconhecimento");

            Property(t => t.faturarRecibo)
                .HasColumnName("faturarrecibo");

            Property(t => t.faturarAutorizacaoServico)
                .HasColumnName("faturarautorizacaoservico");

            Property(t => t.faturarNotaFiscalServico)
                .HasColumnName("faturarnotafiscalservico");

            Property(t => t.faturarRedespacho)
                .HasColumnName("faturarredespacho");

            Property(t => t.faturarNotaFiscalSaida)
                .HasColumnName("faturarnotafiscalsaida");

            Property(t => t.faturarConhecimentoInternacional)
                .HasColumnName("faturarconhecimentointernacional");

            // The properties juro_id, condicaoPagamento_id, protesto_id and multa_id map to the
            // columns juro, condicaopagamento, protesto and multa. No HasRequired or HasOptional
            // call in this class uses them as foreign keys, so this configuration declares no
            // relationship for them and treats them as plain column values.
            Property(t => t.juro_id)
                .HasColumnName("juro");

            Property(t => t.condicaoPagamento_id)
                .HasColumnName("condicaopagamento");

            Property(t => t.protesto_id)
                .HasColumnName("protesto");

            Property(t => t.multa_id)
                .HasColumnName("multa");

            // The nine contabilizarCreditoDebito* columns, Icms through Csll plus the combined
            // PisCofinsCsllEmumunicoValor one, are all optional here. The combined one keeps its
            // long name unchanged apart from case, so
            // contabilizarCreditoDebitoPisCofinsCsllEmumunicoValor becomes
            // contabilizarcreditodebitopiscofinscsllemumunicovalor.
            Property(t => t.contabilizarCreditoDebitoIcms)
                .HasColumnName("contabilizarcreditodebitoicms");

            Property(t => t.contabilizarCreditoDebitoIpi)
                .HasColumnName("contabilizarcreditodebitoipi");

            Property(t => t.contabilizarCreditoDebitoIrrf)
                .HasColumnName("contabilizarcreditodebitoirrf");

            Property(t => t.contabilizarCreditoDebitoInss)
                .HasColumnName("contabilizarcreditodebitoinss");

            Property(t => t.contabilizarCreditoDebitoIss)
                .HasColumnName("contabilizarcreditodebitoiss");

            Property(t => t.contabilizarCreditoDebitoPis)
                .HasColumnName("contabilizarcreditodebitopis");

            Property(t => t.contabilizarCreditoDebitoCofins)
                .HasColumnName("contabilizarcreditodebitocofins");

            Property(t => t.contabilizarCreditoDebitoCsll)
                .HasColumnName("contabilizarcreditodebitocsll");

            Property(t => t.contabilizarCreditoDebitoPisCofinsCsllEmumunicoValor)
                .HasColumnName("contabilizarcreditodebitopiscofinscsllemumunicovalor");

            // The property reduzido11 is configured here, after the tax flags and away from
            // reduzido1 to reduzido10. Because call order does not matter to EF, its position in
            // the list carries no meaning for the model, and a new number can be added anywhere in
            // the constructor.
            Property(t => t.reduzido11)
                .HasColumnName("reduzido11");

            Property(t => t.historicoAdicionarRazaoSocial)
                .HasColumnName("historicoadicionarrazaosocial");

            Property(t => t.historicoAdicionarNotaFiscal)
                .HasColumnName("historicoadicionarnotafiscal");

            // The centroCusto family starts here and maps centroCusto1 to centrocusto1. The
            // camel-case property names are why each one needs HasColumnName: EF's default would
            // use centroCusto1 with its capital C.
            Property(t => t.centroCusto1)
                .HasColumnName("centrocusto1");

            Property(t => t.centroCusto2)
                .HasColumnName("centrocusto2");

            Property(t => t.centroCusto3)
                .HasColumnName("centrocusto3");

            // The INSS settings percBaseInss, percInssSobreBase and valorTetoInss are optional
            // columns. No computation happens in this class, and whatever relation holds between a
            // base percentage, the percentage applied to it and the ceiling value is left to code
            // outside this mapping.
            Property(t => t.percBaseInss)
                .HasColumnName("percbaseinss");

            Property(t => t.percInssSobreBase)
                .HasColumnName("percinsssobrebase");

            Property(t => t.valorTetoInss)
                .HasColumnName("valortetoinss");

            // The Sest Senat pair percBaseSestSenat and percSestSenatSobreBase mirrors the INSS
            // pair just above. Both columns are optional, and the later flag
            // utilizarTetoInssCalculoSestSenat is a separate required column, not something this
            // mapping derives from them.
            Property(t => t.percBaseSestSenat)
                .HasColumnName("percbasesestsenat");

            Property(t => t.percSestSenatSobreBase)
                .HasColumnName("percsestsenatsobrebase");

            Property(t => t.centroCusto4)
                .HasColumnName("centrocusto4");

            Property(t => t.centroCusto5)
                .HasColumnName("centrocusto5");

            // The properties percAliquotaPis and percAliquotaCofins are separate from the later
            // percAliquotaPisReter and percAliquotaCofinsReter columns. Each pair is stored on its
            // own, and this mapping neither copies nor derives one from the other.
            Property(t => t.percAliquotaPis)
                .HasColumnName("percaliquotapis");

            Property(t => t.percAliquotaCofins)
                .HasColumnName("percaliquotacofins");

            Property(t => t.centroCusto6)
                .HasColumnName("centrocusto6");

            Property(t => t.centroCusto7)
                .HasColumnName("centrocusto7");

            Property(t => t.centroCusto8)
                .HasColumnName("centrocusto8");

            Property(t => t.centroCusto9)
                .HasColumnName("centrocusto9");

            Property(t => t.centroCusto10)
                .HasColumnName("centrocusto10");

            // The property dtBloquearContabilidadeate maps to dtbloquearcontabilidadeate, with the
            // trailing ate folded into lower case like the rest. It has no IsRequired, so a
            // nullable property can leave the column empty.
            Property(t => t.dtBloquearContabilidadeate)
                .HasColumnName("dtbloquearcontabilidadeate");

            // This is the first IsRequired in the mapping. It marks the column as NOT NULL in any
            // schema EF generates, and it makes a null in a nullable or reference-typed property
            // fail EF validation on SaveChanges with DbEntityValidationException before any SQL is
            // sent. For a non-nullable value type it only restates what EF already assumes.
            Property(t => t.utilizarItens)
                .HasColumnName("utilizaritens")
                .IsRequired();

            // The property ocorrenciaPadraoEntrega has no _id suffix, unlike
            // ocorrenciaPadraoBloqueio_id further down. In this mapping both are still only plain
            // optional columns, so the suffix changes nothing about how EF stores or checks them.
            Property(t => t.ocorrenciaPadraoEntrega)
                .HasColumnName("ocorrenciapadraoentrega");

            // The six pesquisar* properties from pesquisarConhecimento through pesquisarRedespacho
            // are all required. A caller creating a new EmpresaParametro must therefore give each
            // of them a non-null value, or SaveChanges fails validation on this entity.
            Property(t => t.pesquisarConhecimento)
                .HasColumnName("pesquisarconhecimento")
                .IsRequired();

            Property(t => t.pesquisarRecibo)
                .HasColumnName("pesquisarrecibo")
                .IsRequired();

            Property(t => t.pesquisarNotaFiscalServico)
                .HasColumnName("pesquisarnotafiscalservico")
                .IsRequired();

            Property(t => t.pesquisarPercurso)
                .HasColumnName("pesquisarpercurso")
                .IsRequired();

            Property(t => t.pesquisarManifesto)
                .HasColumnName("pesquisarmanifesto")
                .IsRequired();

            Property(t => t.pesquisarRedespacho)
                .HasColumnName("pesquisarredespacho")
                .IsRequired();

            // The CompoeDescontos flags for icms, iss and irrf are required here, as is the later
            // substituicaoTributariaCompoeDescontos. They are four separate columns, and this
            // mapping sets no dependency between them.
            Property(t => t.icmsCompoeDescontos)
                .HasColumnName("icmscompoedescontos")
                .IsRequired();

            Property(t => t.issCompoeDescontos)
                .HasColumnName("isscompoedescontos")
                .IsRequired();

            Property(t => t.irrfCompoeDescontos)
                .HasColumnName("irrfcompoedescontos")
                .IsRequired();

            Property(t => t.filtrarPorMotorista)
                .HasColumnName("filtrarpormotorista")
                .IsRequired();

            Property(t => t.remetenteObrigatorio)
                .HasColumnName("remetenteobrigatorio")
                .IsRequired();

            // Here reduzido12 to reduzido15 continue the reduzido family after a run of required
            // flags. They stay optional like the earlier numbers, so an unused slot can hold null
            // if the property type allows it.
            Property(t => t.reduzido12)
                .HasColumnName("reduzido12");

            Property(t => t.reduzido13)
                .HasColumnName("reduzido13");

            Property(t => t.reduzido14)
                .HasColumnName("reduzido14");

            Property(t => t.reduzido15)
                .HasColumnName("reduzido15");

            Property(t => t.centroCusto11)
                .HasColumnName("centrocusto11");

            Property(t => t.centroCusto12)
                .HasColumnName("centrocusto12");

            Property(t => t.centroCusto13)
                .HasColumnName("centrocusto13");

            Property(t => t.centroCusto14)
                .HasColumnName("centrocusto14");

            Property(t => t.centroCusto15)
                .HasColumnName("centrocusto15");

            // The day count diasParaValidarManutencaoPreventiva is optional, while the next flag,
            // manutencaoPreventivaVencida, is required. A row can therefore hold the flag without
            // a number of days when the count's type allows null.
            Property(t => t.diasParaValidarManutencaoPreventiva)
                .HasColumnName("diasparavalidarmanutencaopreventiva");

            Property(t => t.manutencaoPreventivaVencida)
                .HasColumnName("manutencaopreventivavencida")
                .IsRequired();

            // The required flag alterarCondicaoPagamentoClienteEmAtraso is paired with the
            // optional diasClienteEmAtrasoAlterarCondicaoPagamento below. The flag must be stored
            // on every row while the day count may be left empty, so reading code cannot assume a
            // value for the count.
            Property(t => t.alterarCondicaoPagamentoClienteEmAtraso)
                .HasColumnName("alterarcondicaopagamentoclienteematraso")
                .IsRequired();

            Property(t => t.diasClienteEmAtrasoAlterarCondicaoPagamento)
                .HasColumnName("diasclienteematrasoalterarcondicaopagamento");

            // The MesmoNumero flags for saida and servico are required and sit apart from the
            // optional faturarNotaFiscalSaida and faturarNotaFiscalServico columns configured
            // earlier. Each property maps to its own column.
            Property(t => t.faturarNotaFiscalSaidaMesmoNumero)
                .HasColumnName("faturarnotafiscalsaidamesmonumero")
                .IsRequired();

            Property(t => t.faturarNotaFiscalServicoMesmoNumero)
                .HasColumnName("faturarnotafiscalservicomesmonumero")
                .IsRequired();

            Property(t => t.pagarComissaoAcertoViagem)
                .HasColumnName("pagarcomissaoacertoviagem")
                .IsRequired();

            // The flag arredondarValor is required. The later valorMaximoarredondamento is a
            // separate optional column, and no rounding is performed or checked in this mapping.
            Property(t => t.arredondarValor)
                .HasColumnName("arredondarvalor")
                .IsRequired();

            Property(t => t.faturarAposComprovanteEntrega)
                .HasColumnName("faturaraposcomprovanteentrega")
                .IsRequired();

            Property(t => t.cobrarPorteBancario)
                .HasColumnName("cobrarportebancario")
                .IsRequired();

            Property(t => t.criticarContrato)
                .HasColumnName("criticarcontrato")
                .IsRequired();

            Property(t => t.emitirAfretamentoFrotaPropria)
                .HasColumnName("emitirafretamentofrotapropria")
                .IsRequired();

            Property(t => t.jogarAdiantamentoComPostoContasPagarFrotaTerceiro)
                .HasColumnName("jogaradiantamentocompostocontaspagarfrotaterceiro")
                .IsRequired();

            // The property historico16 is placed here, far from historico15. As with the other
            // numbered families, its column name matches the property in lower case and it carries
            // no facet.
            Property(t => t.historico16)
                .HasColumnName("historico16");

            Property(t => t.utilizarTabelaGeralClienteInativo)
                .HasColumnName("utilizartabelageralclienteinativo")
                .IsRequired();

            Property(t => t.diasInativousoTabela)
                .HasColumnName("diasinativousotabela");

            // The fifteen descontar*BaseComissaoMotorista flags that start here are all required.
            // Their columns keep every letter of the property name in lower case, so
            // descontarTaxaaDEmeBaseComissaoMotorista becomes
            // descontartaxaademebasecomissaomotorista and descontarTaxasecCatBaseComissaoMotorista
            // becomes descontartaxaseccatbasecomissaomotorista.
            Property(t => t.descontarTaxasecCatBaseComissaoMotorista)
                .HasColumnName("descontartaxaseccatbasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarTaxaDespachoBaseComissaoMotorista)
                .HasColumnName("descontartaxadespachobasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarTaxaGrisBaseComissaoMotorista)
                .HasColumnName("descontartaxagrisbasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarTaxaSeguroBaseComissaoMotorista)
                .HasColumnName("descontartaxasegurobasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarTaxaPedagioBaseComissaoMotorista)
                .HasColumnName("descontartaxapedagiobasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarTaxaaDEmeBaseComissaoMotorista)
                .HasColumnName("descontartaxaademebasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarTaxaEntregaBaseComissaoMotorista)
                .HasColumnName("descontartaxaentregabasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarTaxaReembolsoBaseComissaoMotorista)
                .HasColumnName("descontartaxareembolsobasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarTaxaDescargaBaseComissaoMotorista)
                .HasColumnName("descontartaxadescargabasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarFretePesoBaseComissaoMotorista)
                .HasColumnName("descontarfretepesobasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarFreteMercadoriaBaseComissaoMotorista)
                .HasColumnName("descontarfretemercadoriabasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarAdicionalCargaExpressaBaseComissaoMotorista)
                .HasColumnName("descontaradicionalcargaexpressabasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarAdicionaladValoremBaseComissaoMotorista)
                .HasColumnName("descontaradicionaladvalorembasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarIcmsAcrescidoFreteBaseComissaoMotorista)
                .HasColumnName("descontaricmsacrescidofretebasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarComissaoVendedorBaseComissaoMotorista)
                .HasColumnName("descontarcomissaovendedorbasecomissaomotorista")
                .IsRequired();

            Property(t => t.buscarFilialUnidadeDestino)
                .HasColumnName("buscarfilialunidadedestino")
                .IsRequired();

            // The property historicoAdicionarFornecedorPgDinheiro is required, while the similarly
            // named historicoAdicionar* mappings near the top of the constructor are optional.
            // Each property's mapping has to be checked on its own before assuming its
            // nullability.
            Property(t => t.historicoAdicionarFornecedorPgDinheiro)
                .HasColumnName("historicoadicionarfornecedorpgdinheiro")
                .IsRequired();

            // The company-level INSS pair percBaseInssEmpresa and percInssSobreBaseEmpresa is
            // stored in columns separate from percBaseInss and percInssSobreBase. A third,
            // cooperativa, variant appears further down in the constructor.
            Property(t => t.percBaseInssEmpresa)
                .HasColumnName("percbaseinssempresa");

            Property(t => t.percInssSobreBaseEmpresa)
                .HasColumnName("percinsssobrebaseempresa");

            // The required flag bloquearEmissaoClienteEmAtraso goes with the optional
            // diasClienteEmAtrasoBloquearEmissao below. This matches the earlier pair used for
            // changing the payment condition, but the two pairs use four distinct columns.
            Property(t => t.bloquearEmissaoClienteEmAtraso)
                .HasColumnName("bloquearemissaoclienteematraso")
                .IsRequired();

            Property(t => t.diasClienteEmAtrasoBloquearEmissao)
                .HasColumnName("diasclienteematrasobloquearemissao");

            // The block reduzido16 to reduzido25 is followed by historico17 to historico25 and
            // centroCusto16 to centroCusto25, so all three families grow together here. An
            // eleventh slot would need a mapping in each family to keep them aligned.
            Property(t => t.reduzido16)
                .HasColumnName("reduzido16");

            Property(t => t.reduzido17)
                .HasColumnName("reduzido17");

            Property(t => t.reduzido18)
                .HasColumnName("reduzido18");

            Property(t => t.reduzido19)
                .HasColumnName("reduzido19");

            Property(t => t.reduzido20)
                .HasColumnName("reduzido20");

            Property(t => t.reduzido21)
                .HasColumnName("reduzido21");

            Property(t => t.reduzido22)
                .HasColumnName("reduzido22");

            Property(t => t.reduzido23)
                .HasColumnName("reduzido23");

            Property(t => t.reduzido24)
                .HasColumnName("reduzido24");

            Property(t => t.reduzido25)
                .HasColumnName("reduzido25");

            // The block historico17 to historico25 maps one to one onto equally named columns.
            // Nothing here links a historico number to the reduzido or centroCusto with the same
            // number; any such pairing exists only in code that reads them.
            Property(t => t.historico17)
                .HasColumnName("historico17");

            Property(t => t.historico18)
                .HasColumnName("historico18");

            Property(t => t.historico19)
                .HasColumnName("historico19");

            Property(t => t.historico20)
                .HasColumnName("historico20");

            Property(t => t.historico21)
                .HasColumnName("historico21");

            Property(t => t.historico22)
                .HasColumnName("historico22");

            Property(t => t.historico23)
                .HasColumnName("historico23");

            Property(t => t.historico24)
                .HasColumnName("historico24");

            Property(t => t.historico25)
                .HasColumnName("historico25");

            // The block centroCusto16 to centroCusto25 maps camel-case properties onto the
            // lower-case columns centrocusto16 to centrocusto25, completing the third family in
            // this batch.
            Property(t => t.centroCusto16)
                .HasColumnName("centrocusto16");

            Property(t => t.centroCusto17)
                .HasColumnName("centrocusto17");

            Property(t => t.centroCusto18)
                .HasColumnName("centrocusto18");

            Property(t => t.centroCusto19)
                .HasColumnName("centrocusto19");

            Property(t => t.centroCusto20)
                .HasColumnName("centrocusto20");

            Property(t => t.centroCusto21)
                .HasColumnName("centrocusto21");

            Property(t => t.centroCusto22)
                .HasColumnName("centrocusto22");

            Property(t => t.centroCusto23)
                .HasColumnName("centrocusto23");

            Property(t => t.centroCusto24)
                .HasColumnName("centrocusto24");

            Property(t => t.centroCusto25)
                .HasColumnName("centrocusto25");

            // Twelve optional PIS and COFINS percentages follow, one percBase and one
            // perc*SobreBase column for each tax and each of the PessoaJuridica, PessoaFisica and
            // OptanteSimples variants. For example, percCofinsSobreBasePessoaFisica becomes
            // perccofinssobrebasepessoafisica. The cooperativa variant is mapped further down.
            Property(t => t.percBasePisPessoaJuridica)
                .HasColumnName("percbasepispessoajuridica");

            Property(t => t.percPisSobreBasePessoaJuridica)
                .HasColumnName("percpissobrebasepessoajuridica");

            Property(t => t.percBaseCofinsPessoaJuridica)
                .HasColumnName("percbasecofinspessoajuridica");

            Property(t => t.percCofinsSobreBasePessoaJuridica)
                .HasColumnName("perccofinssobrebasepessoajuridica");

            Property(t => t.percBasePisPessoaFisica)
                .HasColumnName("percbasepispessoafisica");

            Property(t => t.percPisSobreBasePessoaFisica)
                .HasColumnName("percpissobrebasepessoafisica");

            Property(t => t.percBaseCofinsPessoaFisica)
                .HasColumnName("percbasecofinspessoafisica");

            Property(t => t.percCofinsSobreBasePessoaFisica)
                .HasColumnName("perccofinssobrebasepessoafisica");

            Property(t => t.percBasePisOptanteSimples)
                .HasColumnName("percbasepisoptantesimples");

            Property(t => t.percPisSobreBaseOptanteSimples)
                .HasColumnName("percpissobrebaseoptantesimples");

            Property(t => t.percBaseCofinsOptanteSimples)
                .HasColumnName("percbasecofinsoptantesimples");

            Property(t => t.percCofinsSobreBaseOptanteSimples)
                .HasColumnName("perccofinssobrebaseoptantesimples");

            // The properties tipoOperacaoPadrao_id and naturezaOperacaoPadrao_id drop their suffix
            // in the columns tipooperacaopadrao and naturezaoperacaopadrao. No relationship is
            // configured for either, so EF does not load or check a related entity through them.
            Property(t => t.tipoOperacaoPadrao_id)
                .HasColumnName("tipooperacaopadrao");

            Property(t => t.naturezaOperacaoPadrao_id)
                .HasColumnName("naturezaoperacaopadrao");

            // HasMaxLength exists only for string and binary properties, so produtoPadrao is text.
            // EF validation rejects a value longer than 20 on SaveChanges, so a 21-character value
            // fails while 20 characters pass. A generated schema would also size the column to 20.
            Property(t => t.produtoPadrao)
                .HasColumnName("produtopadrao")
                .HasMaxLength(20);

            // The property corPadrao has no HasMaxLength, unlike the neighbouring produtoPadrao
            // and tamanhoPadrao_id. EF applies no length validation to it, so any length the
            // database accepts is allowed.
            Property(t => t.corPadrao)
                .HasColumnName("corpadrao");

            // The properties tamanhoPadrao_id, departamentoPadrao_id, secaoPadrao_id and
            // localizacaoPadrao_id take HasMaxLength(20), so despite their _id suffix they are
            // text values, not numbers. Code that compares or parses them must treat them as
            // strings of at most 20 characters.
            Property(t => t.tamanhoPadrao_id)
                .HasColumnName("tamanhopadrao")
                .HasMaxLength(20);

            Property(t => t.departamentoPadrao_id)
                .HasColumnName("departamentopadrao")
                .HasMaxLength(20);

            Property(t => t.secaoPadrao_id)
                .HasColumnName("secaopadrao")
                .HasMaxLength(20);

            Property(t => t.localizacaoPadrao_id)
                .HasColumnName("localizacaopadrao")
                .HasMaxLength(20);

            Property(t => t.buscarCustosReceitas)
                .HasColumnName("buscarcustosreceitas")
                .IsRequired();

            Property(t => t.calcularComissaoMotoristaAcertoViagem)
                .HasColumnName("calcularcomissaomotoristaacertoviagem")
                .IsRequired();

            Property(t => t.apropriacaoPadrao)
                .HasColumnName("apropriacaopadrao")
                .IsRequired();

            Property(t => t.buscarVendedorCadastro)
                .HasColumnName("buscarvendedorcadastro")
                .IsRequired();

            Property(t => t.buscarConfiguracaoSegurosCliente)
                .HasColumnName("buscarconfiguracaoseguroscliente")
                .IsRequired();

            Property(t => t.emitirAfretamentoFrotaTerceiros)
                .HasColumnName("emitirafretamentofrotaterceiros")
                .IsRequired();

            // The properties filialCaixaEmPreStimo, unidadeCaixaEmPreStimo and caixaEmPreStimo_id
            // carry an upper-case S mid-word, but their columns are filialcaixaemprestimo,
            // unidadecaixaemprestimo and caixaemprestimo. The third property also loses its _id
            // suffix.
            Property(t => t.filialCaixaEmPreStimo)
                .HasColumnName("filialcaixaemprestimo");

            Property(t => t.unidadeCaixaEmPreStimo)
                .HasColumnName("unidadecaixaemprestimo");

            Property(t => t.caixaEmPreStimo_id)
                .HasColumnName("caixaemprestimo");

            // The property bancoCedente has no length limit, while agenciaCedente, contaCedente
            // and codigoCedente below are capped at 7, 15 and 17. Each cap is checked separately
            // by EF validation, so an eight-character agenciaCedente fails even when the other two
            // fit.
            Property(t => t.bancoCedente)
                .HasColumnName("bancocedente");

            Property(t => t.agenciaCedente)
                .HasColumnName("agenciacedente")
                .HasMaxLength(7);

            Property(t => t.contaCedente)
                .HasColumnName("contacedente")
                .HasMaxLength(15);

            Property(t => t.codigoCedente)
                .HasColumnName("codigocedente")
                .HasMaxLength(17);

            // The property modalidadePagamento is text capped at 3 characters. A longer value
            // fails EF validation on SaveChanges instead of being truncated silently.
            Property(t => t.modalidadePagamento)
                .HasColumnName("modalidadepagamento")
                .HasMaxLength(3);

            Property(t => t.buscarConfiguracaoPrevisaoEntregaCliente)
                .HasColumnName("buscarconfiguracaoprevisaoentregacliente")
                .IsRequired();

            Property(t => t.gerarParcelas)
                .HasColumnName("gerarparcelas")
                .IsRequired();

            // The property valorFreteCortesia is an optional column with no range check here. A
            // zero, a negative amount or a null where the type allows it is stored exactly as set.
            Property(t => t.valorFreteCortesia)
                .HasColumnName("valorfretecortesia");

            // The default natureza and especie of goods, naturezaMercadoriaPadrao and
            // especieMercadoriaPadrao, are text properties each capped at 40 characters. The limit
            // is enforced per property by EF validation and would size both columns to 40 in a
            // generated schema.
            Property(t => t.naturezaMercadoriaPadrao)
                .HasColumnName("naturezamercadoriapadrao")
                .HasMaxLength(40);

            Property(t => t.especieMercadoriaPadrao)
                .HasColumnName("especiemercadoriapadrao")
                .HasMaxLength(40);

            // The properties permitirAlterarDataEmissao here and permitirAlterarDtEmissao further
            // down map to two different columns, permitiralterardataemissao and
            // permitiralterardtemissao. Setting one leaves the other unchanged, so code must read
            // the column it actually means.
            Property(t => t.permitirAlterarDataEmissao)
                .HasColumnName("permitiralterardataemissao")
                .IsRequired();

            Property(t => t.checarDuplicidadeNotaFiscal)
                .HasColumnName("checarduplicidadenotafiscal")
                .IsRequired();

            // The property tipoPesquisaFaturamento is required although its name does not suggest
            // a flag. IsRequired works the same for any property type, so whatever type it has, a
            // null cannot be saved.
            Property(t => t.tipoPesquisaFaturamento)
                .HasColumnName("tipopesquisafaturamento")
                .IsRequired();

            Property(t => t.utilizarQuantidadeCalculoFrete)
                .HasColumnName("utilizarquantidadecalculofrete")
                .IsRequired();

            Property(t => t.utilizarFilialUnidadeEmissaoFiltroColetasNaoCompostas)
                .HasColumnName("utilizarfilialunidadeemissaofiltrocoletasnaocompostas")
                .IsRequired();

            Property(t => t.utilizarCentroCusto)
                .HasColumnName("utilizarcentrocusto")
                .IsRequired();

            Property(t => t.utilizarRedeDistribuicao)
                .HasColumnName("utilizarrededistribuicao")
                .IsRequired();

            // The *Obrigatorio flags from quantidadeObrigatorio through destinoObrigatorio, and
            // the informarOrigem and informarDestino flags after them, are all required. Each is
            // its own column; this mapping does not tie an informar* flag to the matching
            // Obrigatorio flag.
            Property(t => t.quantidadeObrigatorio)
                .HasColumnName("quantidadeobrigatorio")
                .IsRequired();

            Property(t => t.pesoObrigatorio)
                .HasColumnName("pesoobrigatorio")
                .IsRequired();

            Property(t => t.valorMercadoriaObrigatorio)
                .HasColumnName("valormercadoriaobrigatorio")
                .IsRequired();

            Property(t => t.naturezaMercadoriaObrigatorio)
                .HasColumnName("naturezamercadoriaobrigatorio")
                .IsRequired();

            Property(t => t.origemObrigatorio)
                .HasColumnName("origemobrigatorio")
                .IsRequired();

            Property(t => t.destinoObrigatorio)
                .HasColumnName("destinoobrigatorio")
                .IsRequired();

            Property(t => t.informarOrigem)
                .HasColumnName("informarorigem")
                .IsRequired();

            Property(t => t.informarDestino)
                .HasColumnName("informardestino")
                .IsRequired();

            Property(t => t.considerarAdiantamentoCombustivel)
                .HasColumnName("consideraradiantamentocombustivel")
                .IsRequired();

            // The property tipoCustoDescontoPadrao_id maps to tipocustodescontopadrao and is
            // optional. The three aplicarDescontoTipoManifesto* flags that follow are required, so
            // a row must store all three flags even when this id is empty.
            Property(t => t.tipoCustoDescontoPadrao_id)
                .HasColumnName("tipocustodescontopadrao");

            Property(t => t.aplicarDescontoTipoManifestoCarregamento)
                .HasColumnName("aplicardescontotipomanifestocarregamento")
                .IsRequired();

            Property(t => t.aplicarDescontoTipoManifestoTransferencia)
                .HasColumnName("aplicardescontotipomanifestotransferencia")
                .IsRequired();

            Property(t => t.aplicarDescontoTipoManifestoColetaDistribuicao)
                .HasColumnName("aplicardescontotipomanifestocoletadistribuicao")
                .IsRequired();

            // The properties ocorrenciaPadraoBloqueio_id and motivoOcorrenciaPadraoBloqueio_id are
            // optional plain columns. Neither is declared as a foreign key here, so a motivo value
            // that does not belong to the chosen ocorrencia is not caught by this mapping.
            Property(t => t.ocorrenciaPadraoBloqueio_id)
                .HasColumnName("ocorrenciapadraobloqueio");

            Property(t => t.motivoOcorrenciaPadraoBloqueio_id)
                .HasColumnName("motivoocorrenciapadraobloqueio");

            Property(t => t.obrigatorioSomentePagadorFrete)
                .HasColumnName("obrigatoriosomentepagadorfrete")
                .IsRequired();

            Property(t => t.m3Obrigatorio)
                .HasColumnName("m3obrigatorio")
                .IsRequired();

            Property(t => t.dadosFreteExternoObrigatorio)
                .HasColumnName("dadosfreteexternoobrigatorio")
                .IsRequired();

            Property(t => t.permitirAlterarDtEmissao)
                .HasColumnName("permitiralterardtemissao")
                .IsRequired();

            Property(t => t.obrigatorioConferente)
                .HasColumnName("obrigatorioconferente")
                .IsRequired();

            Property(t => t.mostrarLegendaContasReceber)
                .HasColumnName("mostrarlegendacontasreceber")
                .IsRequired();

            // The property dataEmissaoNotaFiscalMaiorDataEmissaoDocumento and the later
            // dtNotaFiscalMaiorDtDocumento are separate required columns. Both must be given a
            // non-null value on every row, and this mapping keeps neither in step with the other.
            Property(t => t.dataEmissaoNotaFiscalMaiorDataEmissaoDocumento)
                .HasColumnName("dataemissaonotafiscalmaiordataemissaodocumento")
                .IsRequired();

            Property(t => t.tipoPadrao)
                .HasColumnName("tipopadrao")
                .IsRequired();

            Property(t => t.observacaoDigitadaObrigatorio)
                .HasColumnName("observacaodigitadaobrigatorio")
                .IsRequired();

            Property(t => t.informarProdutoItem)
                .HasColumnName("informarprodutoitem")
                .IsRequired();

            Property(t => t.pesquisarCrt)
                .HasColumnName("pesquisarcrt")
                .IsRequired();

            // The two percDivergencia*GerarBo percentages go with ocorrenciaDivergenciaGerarBo_id
            // and motivoOcorrenciaDivergenciaGerarBo. Only the ocorrencia property has the _id
            // suffix, but all four are plain optional columns with no relationship configured.
            Property(t => t.percDivergenciaPesoGerarBo)
                .HasColumnName("percdivergenciapesogerarbo");

            Property(t => t.percDivergenciaValorMercadoriaGerarBo)
                .HasColumnName("percdivergenciavalormercadoriagerarbo");

            Property(t => t.ocorrenciaDivergenciaGerarBo_id)
                .HasColumnName("ocorrenciadivergenciagerarbo");

            Property(t => t.motivoOcorrenciaDivergenciaGerarBo)
                .HasColumnName("motivoocorrenciadivergenciagerarbo");

            Property(t => t.tornarConsignatarioPagador)
                .HasColumnName("tornarconsignatariopagador")
                .IsRequired();

            Property(t => t.pesquisarMic)
                .HasColumnName("pesquisarmic")
                .IsRequired();

            // Both valorMaximo*FrotaTerceiro amounts are optional. A null or zero is stored as
            // given, and nothing in this mapping treats either value as no limit or applies it.
            Property(t => t.valorMaximoGratificacaoFrotaTerceiro)
                .HasColumnName("valormaximogratificacaofrotaterceiro");

            Property(t => t.valorMaximoAfretamentoFrotaTerceiro)
                .HasColumnName("valormaximoafretamentofrotaterceiro");

            Property(t => t.calcularPesoCubadoNotaFiscal)
                .HasColumnName("calcularpesocubadonotafiscal")
                .IsRequired();

            Property(t => t.aceitarPesoCubadoMenorPeso)
                .HasColumnName("aceitarpesocubadomenorpeso")
                .IsRequired();

            Property(t => t.quantidadeObrigatorioComposicaoMic)
                .HasColumnName("quantidadeobrigatoriocomposicaomic")
                .IsRequired();

            // The properties dadosPesosPadraoPesoBrutoCrt and dadosPesosPadraoPesoLiquidoCrt are
            // text capped at 20 characters each. A value longer than that fails validation on
            // SaveChanges.
            Property(t => t.dadosPesosPadraoPesoBrutoCrt)
                .HasColumnName("dadospesospadraopesobrutocrt")
                .HasMaxLength(20);

            Property(t => t.dadosPesosPadraoPesoLiquidoCrt)
                .HasColumnName("dadospesospadraopesoliquidocrt")
                .HasMaxLength(20);

            Property(t => t.buscarCondicaoPagamento)
                .HasColumnName("buscarcondicaopagamento")
                .IsRequired();

            // The property quantidadeDiasValidarDataEmissaoNotaFiscalTransporte maps to a column
            // of the same lower-case name. It is optional, unlike the required flags around it.
            Property(t => t.quantidadeDiasValidarDataEmissaoNotaFiscalTransporte)
                .HasColumnName("quantidadediasvalidardataemissaonotafiscaltransporte");

            Property(t => t.utilizarAutorizacaoCredito)
                .HasColumnName("utilizarautorizacaocredito")
                .IsRequired();

            Property(t => t.remuneracaoTrajetoFrotaPropria)
                .HasColumnName("remuneracaotrajetofrotapropria")
                .IsRequired();

            // The three descricaoDesconto*BaseComissaoMotorista texts are capped at 30 characters.
            // The percDesconto*BaseComissaoMotorista values below are optional numbers.
            // Description 1 goes with percentage 1 only by name, since the mapping stores the six
            // columns independently.
            Property(t => t.descricaoDesconto1BaseComissaoMotorista)
                .HasColumnName("descricaodesconto1basecomissaomotorista")
                .HasMaxLength(30);

            Property(t => t.descricaoDesconto2BaseComissaoMotorista)
                .HasColumnName("descricaodesconto2basecomissaomotorista")
                .HasMaxLength(30);

            Property(t => t.descricaoDesconto3BaseComissaoMotorista)
                .HasColumnName("descricaodesconto3basecomissaomotorista")
                .HasMaxLength(30);

            Property(t => t.percDesconto1BaseComissaoMotorista)
                .HasColumnName("percdesconto1basecomissaomotorista");

            Property(t => t.percDesconto2BaseComissaoMotorista)
                .HasColumnName("percdesconto2basecomissaomotorista");

            Property(t => t.percDesconto3BaseComissaoMotorista)
                .HasColumnName("percdesconto3basecomissaomotorista");

            // The property calcularComissaoMotoristaAcertoViagemonDe maps to
            // calcularcomissaomotoristaacertoviagemonde. That column is distinct from
            // calcularcomissaomotoristaacertoviagem, mapped earlier from
            // calcularComissaoMotoristaAcertoViagem, and both are required.
            Property(t => t.calcularComissaoMotoristaAcertoViagemonDe)
                .HasColumnName("calcularcomissaomotoristaacertoviagemonde")
                .IsRequired();

            Property(t => t.utilizarNotaFiscal)
                .HasColumnName("utilizarnotafiscal")
                .IsRequired();

            Property(t => t.notaFiscalObrigatorio)
                .HasColumnName("notafiscalobrigatorio")
                .IsRequired();

            // The three considerarReceitaManifesto* flags, for Transferencia, ColetaDistribuicao
            // and Carregamento, are required. They parallel the aplicarDescontoTipoManifesto* trio
            // mapped earlier, but each flag is its own column.
            Property(t => t.considerarReceitaManifestoTransferencia)
                .HasColumnName("considerarreceitamanifestotransferencia")
                .IsRequired();

            Property(t => t.considerarReceitaManifestoColetaDistribuicao)
                .HasColumnName("considerarreceitamanifestocoletadistribuicao")
                .IsRequired();

            Property(t => t.considerarReceitaManifestoCarregamento)
                .HasColumnName("considerarreceitamanifestocarregamento")
                .IsRequired();

            Property(t => t.controlarEstoqueProdutosViaMovimentoPneus)
                .HasColumnName("controlarestoqueprodutosviamovimentopneus")
                .IsRequired();

            Property(t => t.descontarPedagioBaseComissaoMotorista)
                .HasColumnName("descontarpedagiobasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarCargaDescargaBaseComissaoMotorista)
                .HasColumnName("descontarcargadescargabasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarSeguroBaseComissaoMotorista)
                .HasColumnName("descontarsegurobasecomissaomotorista")
                .IsRequired();

            Property(t => t.pesquisarColeta)
                .HasColumnName("pesquisarcoleta")
                .IsRequired();

            Property(t => t.valorTotalPrestacaoObrigatorio)
                .HasColumnName("valortotalprestacaoobrigatorio")
                .IsRequired();

            // The property valorMinimoEnvioCnab is an optional column. This class does not compare
            // any amount against it; it only names where the value is stored.
            Property(t => t.valorMinimoEnvioCnab)
                .HasColumnName("valorminimoenviocnab");

            // The required tipoVencimentoDocumento goes with the optional
            // quantidadeDiasVencimentoDocumento below. A row always carries the type, while the
            // day count may be left empty when its type allows it.
            Property(t => t.tipoVencimentoDocumento)
                .HasColumnName("tipovencimentodocumento")
                .IsRequired();

            Property(t => t.quantidadeDiasVencimentoDocumento)
                .HasColumnName("quantidadediasvencimentodocumento");

            Property(t => t.contabilizarFilialUnidade)
                .HasColumnName("contabilizarfilialunidade")
                .IsRequired();

            // Eight required vencimento* flags cover the seven weekdays plus vencimentoFeriado.
            // Further down, seven required *TrocarPara columns cover only the weekdays, from
            // vencimentoSegundaTrocarPara to vencimentoDomingoTrocarPara. The mapping has no
            // vencimentoFeriadoTrocarPara counterpart.
            Property(t => t.vencimentoSegunda)
                .HasColumnName("vencimentosegunda")
                .IsRequired();

            Property(t => t.vencimentoTerca)
                .HasColumnName("vencimentoterca")
                .IsRequired();

            Property(t => t.vencimentoQuarta)
                .HasColumnName("vencimentoquarta")
                .IsRequired();

            Property(t => t.vencimentoQuinta)
                .HasColumnName("vencimentoquinta")
                .IsRequired();

            // The property vencimentosExta maps to vencimentosexta, and vencimentosExtaTrocarPara
            // below maps to vencimentosextatrocarpara. The property spelling is kept as is in
            // code, while the column text is all lower case.
            Property(t => t.vencimentosExta)
                .HasColumnName("vencimentosexta")
                .IsRequired();

            Property(t => t.vencimentoSabado)
                .HasColumnName("vencimentosabado")
                .IsRequired();

            Property(t => t.vencimentoDomingo)
                .HasColumnName("vencimentodomingo")
                .IsRequired();

            Property(t => t.vencimentoFeriado)
                .HasColumnName("vencimentoferiado")
                .IsRequired();

            Property(t => t.vencimentoSegundaTrocarPara)
                .HasColumnName("vencimentosegundatrocarpara")
                .IsRequired();

            Property(t => t.vencimentoTercaTrocarPara)
                .HasColumnName("vencimentotercatrocarpara")
                .IsRequired();

            Property(t => t.vencimentoQuartaTrocarPara)
                .HasColumnName("vencimentoquartatrocarpara")
                .IsRequired();

            Property(t => t.vencimentoQuintaTrocarPara)
                .HasColumnName("vencimentoquintatrocarpara")
                .IsRequired();

            Property(t => t.vencimentosExtaTrocarPara)
                .HasColumnName("vencimentosextatrocarpara")
                .IsRequired();

            Property(t => t.vencimentoSabadoTrocarPara)
                .HasColumnName("vencimentosabadotrocarpara")
                .IsRequired();

            Property(t => t.vencimentoDomingoTrocarPara)
                .HasColumnName("vencimentodomingotrocarpara")
                .IsRequired();

            // The property diasAcrescerPrevisaoEntregaQuimicoNaoUtilizado maps to a column that
            // contains an underscore, diasacrescerprevisaoentregaquimico_naoutilizado. The column
            // name cannot be derived by lower-casing the property, which is why it has to be
            // spelled out.
            Property(t => t.diasAcrescerPrevisaoEntregaQuimicoNaoUtilizado)
                .HasColumnName("diasacrescerprevisaoentregaquimico_naoutilizado");

            // The property dataBaseCalculoVencimento is required, so a row cannot be saved with it
            // null. It is separate from dtBasePrevisaoEntrega, mapped further down, which is also
            // required.
            Property(t => t.dataBaseCalculoVencimento)
                .HasColumnName("databasecalculovencimento")
                .IsRequired();

            Property(t => t.mostrarNaturezaMercadoriaTabelaFrete)
                .HasColumnName("mostrarnaturezamercadoriatabelafrete")
                .IsRequired();

            Property(t => t.mostrarObservacaoBrowse)
                .HasColumnName("mostrarobservacaobrowse")
                .IsRequired();

            Property(t => t.utilizarTetoInssCalculoSestSenat)
                .HasColumnName("utilizartetoinsscalculosestsenat")
                .IsRequired();

            Property(t => t.verificarSaldoCrtComposicaoMic)
                .HasColumnName("verificarsaldocrtcomposicaomic")
                .IsRequired();

            Property(t => t.permitirReimprimirAfretamentoPago)
                .HasColumnName("permitirreimprimirafretamentopago")
                .IsRequired();

            Property(t => t.checarDigitacaoNotasFiscais)
                .HasColumnName("checardigitacaonotasfiscais")
                .IsRequired();

            Property(t => t.destinatarioDefinidoPadrao)
                .HasColumnName("destinatariodefinidopadrao")
                .IsRequired();

            // The property ocorrenciaImportacaoEDiRetornoCliente_id has a capital D mid-word but
            // maps to ocorrenciaimportacaoediretornocliente. It is optional and, like the other
            // ocorrencia ids, has no relationship configured here.
            Property(t => t.ocorrenciaImportacaoEDiRetornoCliente_id)
                .HasColumnName("ocorrenciaimportacaoediretornocliente");

            Property(t => t.buscarConfiguracaoCalculoComissaoMotorista)
                .HasColumnName("buscarconfiguracaocalculocomissaomotorista")
                .IsRequired();

            Property(t => t.utilizarMediaConsumoFabrica)
                .HasColumnName("utilizarmediaconsumofabrica")
                .IsRequired();

            Property(t => t.ocorrenciaPadraoPesagem_id)
                .HasColumnName("ocorrenciapadraopesagem");

            Property(t => t.utilizarExigenciaComprovantePesagem)
                .HasColumnName("utilizarexigenciacomprovantepesagem")
                .IsRequired();

            Property(t => t.utilizarExigenciaComprovanteEntrega)
                .HasColumnName("utilizarexigenciacomprovanteentrega")
                .IsRequired();

            Property(t => t.controlarMaterialAcondicionamento)
                .HasColumnName("controlarmaterialacondicionamento")
                .IsRequired();

            Property(t => t.checarDtEmissaoImpressao)
                .HasColumnName("checardtemissaoimpressao")
                .IsRequired();

            Property(t => t.utilizarLegendaAfretamentoPago)
                .HasColumnName("utilizarlegendaafretamentopago")
                .IsRequired();

            Property(t => t.diasValidarDtEmissaoNotaFiscalTransporteMaiorDocumento)
                .HasColumnName("diasvalidardtemissaonotafiscaltransportemaiordocumento");

            // The counts quantidadeColetas and quantidadeEntregas are required, unlike most
            // quantidade* settings in this mapping, which are optional. Neither can be stored as
            // null.
            Property(t => t.quantidadeColetas)
                .HasColumnName("quantidadecoletas")
                .IsRequired();

            Property(t => t.quantidadeEntregas)
                .HasColumnName("quantidadeentregas")
                .IsRequired();

            Property(t => t.utilizarAcertoFinanceiro)
                .HasColumnName("utilizaracertofinanceiro")
                .IsRequired();

            Property(t => t.utilizarPesoLiquido)
                .HasColumnName("utilizarpesoliquido")
                .IsRequired();

            Property(t => t.utilizarPesoCalcularFrete)
                .HasColumnName("utilizarpesocalcularfrete")
                .IsRequired();

            Property(t => t.utilizarPesoCalcularFreteFreteiro)
                .HasColumnName("utilizarpesocalcularfretefreteiro")
                .IsRequired();

            Property(t => t.gerarPrevisaoCustoAcertoAgente)
                .HasColumnName("gerarprevisaocustoacertoagente")
                .IsRequired();

            // The ocorrenciaPadrao* ids for EmissaoDocumento, ManifestoTransferencia and
            // ManifestoColetaDistribuicao each drop the _id suffix in their columns and are
            // optional. Leaving one empty has no effect on saving the row.
            Property(t => t.ocorrenciaPadraoEmissaoDocumento_id)
                .HasColumnName("ocorrenciapadraoemissaodocumento");

            Property(t => t.ocorrenciaPadraoManifestoTransferencia_id)
                .HasColumnName("ocorrenciapadraomanifestotransferencia");

            Property(t => t.ocorrenciaPadraoManifestoColetaDistribuicao_id)
                .HasColumnName("ocorrenciapadraomanifestocoletadistribuicao");

            Property(t => t.utilizarAjustarValorFrete)
                .HasColumnName("utilizarajustarvalorfrete")
                .IsRequired();

            // The date-like columns dtBloquearComposicaoate, dtBloquearCustoate,
            // dtBloquearSeguroate and dtBloquearComissaoate join dtBloquearContabilidadeate from
            // earlier. All five are optional and independent, and no comparison or blocking
            // happens in this mapping.
            Property(t => t.dtBloquearComposicaoate)
                .HasColumnName("dtbloquearcomposicaoate");

            Property(t => t.dtBloquearCustoate)
                .HasColumnName("dtbloquearcustoate");

            Property(t => t.dtBloquearSeguroate)
                .HasColumnName("dtbloquearseguroate");

            Property(t => t.dtBloquearComissaoate)
                .HasColumnName("dtbloquearcomissaoate");

            Property(t => t.checarProprietarioVeiculoPossuiDadosBancarios)
                .HasColumnName("checarproprietarioveiculopossuidadosbancarios")
                .IsRequired();

            Property(t => t.checarMotoristaVeiculoPossuiDadosBancarios)
                .HasColumnName("checarmotoristaveiculopossuidadosbancarios")
                .IsRequired();

            Property(t => t.calcularPesoCubadoDocumento)
                .HasColumnName("calcularpesocubadodocumento")
                .IsRequired();

            Property(t => t.quantidadeObrigatorioNotaFiscal)
                .HasColumnName("quantidadeobrigatorionotafiscal")
                .IsRequired();

            Property(t => t.pesoObrigatorioNotaFiscal)
                .HasColumnName("pesoobrigatorionotafiscal")
                .IsRequired();

            Property(t => t.valorMercadoriaObrigatorioNotaFiscal)
                .HasColumnName("valormercadoriaobrigatorionotafiscal")
                .IsRequired();

            Property(t => t.substituicaoTributariaCompoeDescontos)
                .HasColumnName("substituicaotributariacompoedescontos")
                .IsRequired();

            Property(t => t.dtEntregaViaComprovantePadrao)
                .HasColumnName("dtentregaviacomprovantepadrao")
                .IsRequired();

            // The withholding settings come in pairs, a required calcular*Reter flag followed by
            // an optional percAliquota*Reter value, for PIS, COFINS, CSLL and IR. A flag can
            // therefore be saved without its percentage when the percentage type allows null.
            Property(t => t.calcularPisReter)
                .HasColumnName("calcularpisreter")
                .IsRequired();

            Property(t => t.percAliquotaPisReter)
                .HasColumnName("percaliquotapisreter");

            Property(t => t.calcularCofinsReter)
                .HasColumnName("calcularcofinsreter")
                .IsRequired();

            Property(t => t.percAliquotaCofinsReter)
                .HasColumnName("percaliquotacofinsreter");

            Property(t => t.calcularCsllReter)
                .HasColumnName("calcularcsllreter")
                .IsRequired();

            Property(t => t.percAliquotaCsllReter)
                .HasColumnName("percaliquotacsllreter");

            Property(t => t.calcularIrReter)
                .HasColumnName("calcularirreter")
                .IsRequired();

            Property(t => t.percAliquotaIrReter)
                .HasColumnName("percaliquotairreter");

            // The property observacaoImpostosFederaisReter has no HasMaxLength. EF does not check
            // its length, so only the database column decides how long the text may be.
            Property(t => t.observacaoImpostosFederaisReter)
                .HasColumnName("observacaoimpostosfederaisreter");

            // The property pagadorFretePadrao is required. The later destinatarioPagadorFrete,
            // tornarConsignatarioPagador and the acaoPagadorFrete* settings are separate required
            // columns, not derived from this one.
            Property(t => t.pagadorFretePadrao)
                .HasColumnName("pagadorfretepadrao")
                .IsRequired();

            Property(t => t.utilizarValorMercadoriaCalculoFrete)
                .HasColumnName("utilizarvalormercadoriacalculofrete")
                .IsRequired();

            Property(t => t.avisarUtilizadoFreteGarantia)
                .HasColumnName("avisarutilizadofretegarantia")
                .IsRequired();

            Property(t => t.pedagioCompoeBaseCalculoPis)
                .HasColumnName("pedagiocompoebasecalculopis")
                .IsRequired();

            Property(t => t.pedagioCompoeBaseCalculoCofins)
                .HasColumnName("pedagiocompoebasecalculocofins")
                .IsRequired();

            Property(t => t.calcularTributacao)
                .HasColumnName("calculartributacao")
                .IsRequired();

            Property(t => t.pesoUtilizarCalculoFrete)
                .HasColumnName("pesoutilizarcalculofrete")
                .IsRequired();

            Property(t => t.utilizarReplicacaoTabelaFrete)
                .HasColumnName("utilizarreplicacaotabelafrete")
                .IsRequired();

            // The six *ReplicacaoTabelaFrete columns (grupo, empresa, filial, unidade, codigo,
            // versao) are optional plain values. Although grupo and empresa appear in their names,
            // they are not part of the key or of any foreign key, so EF does not relate them to
            // this row's own grupo and empresa_id.
            Property(t => t.grupoReplicacaoTabelaFrete)
                .HasColumnName("gruporeplicacaotabelafrete");

            Property(t => t.empresaReplicacaoTabelaFrete)
                .HasColumnName("empresareplicacaotabelafrete");

            Property(t => t.filialReplicacaoTabelaFrete)
                .HasColumnName("filialreplicacaotabelafrete");

            Property(t => t.unidadeReplicacaoTabelaFrete)
                .HasColumnName("unidadereplicacaotabelafrete");

            Property(t => t.codigoReplicacaoTabelaFrete)
                .HasColumnName("codigoreplicacaotabelafrete");

            Property(t => t.versaoReplicacaoTabelaFrete)
                .HasColumnName("versaoreplicacaotabelafrete");

            // The four informar* flags for Armador, Despachante, Agente and Navio are required.
            // Each is stored in its own lower-case column, informararmador through informarnavio.
            Property(t => t.informarArmador)
                .HasColumnName("informararmador")
                .IsRequired();

            Property(t => t.informarDespachante)
                .HasColumnName("informardespachante")
                .IsRequired();

            Property(t => t.informarAgente)
                .HasColumnName("informaragente")
                .IsRequired();

            Property(t => t.informarNavio)
                .HasColumnName("informarnavio")
                .IsRequired();

            Property(t => t.adicionarCentroCustoRateioVeiculoNfe)
                .HasColumnName("adicionarcentrocustorateioveiculonfe")
                .IsRequired();

            Property(t => t.checarPesoMercadoriaCapacidadeCargaVeiculo)
                .HasColumnName("checarpesomercadoriacapacidadecargaveiculo")
                .IsRequired();

            Property(t => t.gerarPisCofinsClienteExportaAcima50Porcento)
                .HasColumnName("gerarpiscofinsclienteexportaacima50porcento")
                .IsRequired();

            Property(t => t.utilizarCentroCustoEdiCtf)
                .HasColumnName("utilizarcentrocustoedictf")
                .IsRequired();

            Property(t => t.jogarDadosMotorista)
                .HasColumnName("jogardadosmotorista")
                .IsRequired();

            Property(t => t.importarEdi)
                .HasColumnName("importaredi")
                .IsRequired();

            Property(t => t.solicitarEmitenteAberturaBrowse)
                .HasColumnName("solicitaremitenteaberturabrowse")
                .IsRequired();

            Property(t => t.utilizarExigenciaBaixaMaterialAcondicionamento)
                .HasColumnName("utilizarexigenciabaixamaterialacondicionamento")
                .IsRequired();

            Property(t => t.faturarConhecimentoAereoProprio)
                .HasColumnName("faturarconhecimentoaereoproprio")
                .IsRequired();

            Property(t => t.buscarDocumentos)
                .HasColumnName("buscardocumentos")
                .IsRequired();

            Property(t => t.sugerirDtComprovanteArquivo)
                .HasColumnName("sugerirdtcomprovantearquivo")
                .IsRequired();

            Property(t => t.zerarValoresFreteSelecionarSemTabela)
                .HasColumnName("zerarvaloresfreteselecionarsemtabela")
                .IsRequired();

            Property(t => t.taraObrigatorio)
                .HasColumnName("taraobrigatorio")
                .IsRequired();

            Property(t => t.validarContainerSeguroComplementar)
                .HasColumnName("validarcontainersegurocomplementar")
                .IsRequired();

            // The property textoEmailCotacao has no length limit in this mapping. EF performs no
            // length check, so only the database column constrains it.
            Property(t => t.textoEmailCotacao)
                .HasColumnName("textoemailcotacao");

            Property(t => t.bloquearAlteracaoFilialUnidadeDestino)
                .HasColumnName("bloquearalteracaofilialunidadedestino")
                .IsRequired();

            Property(t => t.atribuirNumeroContribuinteEstrangeirodadosCliente)
                .HasColumnName("atribuirnumerocontribuinteestrangeirodadoscliente")
                .IsRequired();

            Property(t => t.operacaoInternacionalContabilizarPisCofins)
                .HasColumnName("operacaointernacionalcontabilizarpiscofins")
                .IsRequired();

            Property(t => t.utilizarMarcador)
                .HasColumnName("utilizarmarcador")
                .IsRequired();

            Property(t => t.permitirVincularDocumento)
                .HasColumnName("permitirvinculardocumento")
                .IsRequired();

            Property(t => t.permitirProtocolarDocumento)
                .HasColumnName("permitirprotocolardocumento")
                .IsRequired();

            // The two validade* flags for comprovante de entrega are required, while
            // diasCalcularDtValidade below is optional. A row can store the flags with no day
            // count when its type allows it.
            Property(t => t.validadeDtChegadaDigitacaoComprovanteEntrega)
                .HasColumnName("validadedtchegadadigitacaocomprovanteentrega")
                .IsRequired();

            Property(t => t.validadeFilialUnidadeDigitacaoComprovanteEntrega)
                .HasColumnName("validadefilialunidadedigitacaocomprovanteentrega")
                .IsRequired();

            Property(t => t.diasCalcularDtValidade)
                .HasColumnName("diascalculardtvalidade");

            Property(t => t.validarPesoDocumentoCotacao)
                .HasColumnName("validarpesodocumentocotacao")
                .IsRequired();

            Property(t => t.validarPesoCubadoDocumentoCotacao)
                .HasColumnName("validarpesocubadodocumentocotacao")
                .IsRequired();

            Property(t => t.validarCidadeEntregadoDocumentoCotacao)
                .HasColumnName("validarcidadeentregadodocumentocotacao")
                .IsRequired();

            Property(t => t.mostrarListaCotacaoQuandoColetaNaoTeveOrigemCotacao)
                .HasColumnName("mostrarlistacotacaoquandocoletanaoteveorigemcotacao")
                .IsRequired();

            // The property percContribuicaoeStatutaria maps to perccontribuicaoestatutaria. The
            // lower-case e that ends Contribuicaoe in the property belongs to the column word
            // estatutaria, which is why lower-casing the property still yields the correct name.
            Property(t => t.percContribuicaoeStatutaria)
                .HasColumnName("perccontribuicaoestatutaria");

            Property(t => t.contabilizarParteNacional)
                .HasColumnName("contabilizarpartenacional")
                .IsRequired();

            // The properties tipoTituloPadrao_id here, tipoTitulosdaPadrao_id below and
            // tipoTitulo_id further down are three distinct optional columns: tipotitulopadrao,
            // tipotitulosdapadrao and tipotitulo. None of them has a relationship configured here.
            Property(t => t.tipoTituloPadrao_id)
                .HasColumnName("tipotitulopadrao");

            Property(t => t.utilizarFilialUnidadeEmissaoFiltroCotacoesNaoCompostas)
                .HasColumnName("utilizarfilialunidadeemissaofiltrocotacoesnaocompostas")
                .IsRequired();

            Property(t => t.tipoTitulosdaPadrao_id)
                .HasColumnName("tipotitulosdapadrao");

            // The property quantidaeetiquetaIdentificacaoVolumeGerar maps to a column spelled
            // exactly the same in lower case, quantidaeetiquetaidentificacaovolumegerar. Queries
            // and scripts against the table must use that spelling.
            Property(t => t.quantidaeetiquetaIdentificacaoVolumeGerar)
                .HasColumnName("quantidaeetiquetaidentificacaovolumegerar");

            Property(t => t.diferenciadorNumeroPadrao)
                .HasColumnName("diferenciadornumeropadrao");

            Property(t => t.quantidadeDiasValidarPrevisaoPagamento)
                .HasColumnName("quantidadediasvalidarprevisaopagamento");

            Property(t => t.quantidadeDiasBloquearPrevisaoPagamento)
                .HasColumnName("quantidadediasbloquearprevisaopagamento");

            Property(t => t.fecharAcerto)
                .HasColumnName("fecharacerto")
                .IsRequired();

            Property(t => t.informarHoraData)
                .HasColumnName("informarhoradata")
                .IsRequired();

            Property(t => t.percDesconto)
                .HasColumnName("percdesconto");

            Property(t => t.quantidadeDiaslimitarVencimentoAdiantamento)
                .HasColumnName("quantidadediaslimitarvencimentoadiantamento");

            Property(t => t.permitirAlterarMarcadorChegada)
                .HasColumnName("permitiralterarmarcadorchegada")
                .IsRequired();

            Property(t => t.pesquisarViagem)
                .HasColumnName("pesquisarviagem")
                .IsRequired();

            Property(t => t.permitirAlterarValorCambio)
                .HasColumnName("permitiralterarvalorcambio")
                .IsRequired();

            Property(t => t.bloquearMotoristaProprio)
                .HasColumnName("bloquearmotoristaproprio")
                .IsRequired();

            Property(t => t.bloquearMotoristaAgregado)
                .HasColumnName("bloquearmotoristaagregado")
                .IsRequired();

            Property(t => t.bloquearMotoristaTerceiro)
                .HasColumnName("bloquearmotoristaterceiro")
                .IsRequired();

            Property(t => t.utilizarValorRequisicao)
                .HasColumnName("utilizarvalorrequisicao")
                .IsRequired();

            Property(t => t.modoCalculoDepreciacao)
                .HasColumnName("modocalculodepreciacao")
                .IsRequired();

            Property(t => t.intervaloDias)
                .HasColumnName("intervalodias");

            Property(t => t.dtNotaFiscalMaiorDtDocumento)
                .HasColumnName("dtnotafiscalmaiordtdocumento")
                .IsRequired();

            Property(t => t.disponibilizarUtilizacaoCotacoesSituacao)
                .HasColumnName("disponibilizarutilizacaocotacoessituacao")
                .IsRequired();

            Property(t => t.disponibilizarUtilizacaoCotacoesDtValidade)
                .HasColumnName("disponibilizarutilizacaocotacoesdtvalidade")
                .IsRequired();

            Property(t => t.utilizarTrajeto)
                .HasColumnName("utilizartrajeto")
                .IsRequired();

            Property(t => t.movimentarMaterialAcondicionamentoAutomaticamente)
                .HasColumnName("movimentarmaterialacondicionamentoautomaticamente")
                .IsRequired();

            // The four descontarFreteFormula* flags, suffixed a, b, c and d, are required. The
            // letter sits just before Base in each property and survives in the column, for
            // example descontarfreteformulacbasecomissaomotorista.
            Property(t => t.descontarFreteFormulaaBaseComissaoMotorista)
                .HasColumnName("descontarfreteformulaabasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarFreteFormulabBaseComissaoMotorista)
                .HasColumnName("descontarfreteformulabbasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarFreteFormulacBaseComissaoMotorista)
                .HasColumnName("descontarfreteformulacbasecomissaomotorista")
                .IsRequired();

            Property(t => t.descontarFreteFormuladBaseComissaoMotorista)
                .HasColumnName("descontarfreteformuladbasecomissaomotorista")
                .IsRequired();

            Property(t => t.obrigatorioVincularItemNfe)
                .HasColumnName("obrigatoriovincularitemnfe")
                .IsRequired();

            Property(t => t.obrigatorioAprovacaoOrdemCompra)
                .HasColumnName("obrigatorioaprovacaoordemcompra")
                .IsRequired();

            // The run from permitirReimprimir through valorMercadoriaUtilizarCalculoFrete is
            // optional apart from dtBasePrevisaoEntrega. Whether each of these columns accepts
            // null depends on its property type.
            Property(t => t.permitirReimprimir)
                .HasColumnName("permitirreimprimir");

            // The property dtBasePrevisaoEntrega is the one required member of the otherwise
            // optional run around it. A new row must set it to a non-null value to pass
            // validation.
            Property(t => t.dtBasePrevisaoEntrega)
                .HasColumnName("dtbaseprevisaoentrega")
                .IsRequired();

            Property(t => t.atribuirValorfot)
                .HasColumnName("atribuirvalorfot");

            Property(t => t.temporizadorBrowse)
                .HasColumnName("temporizadorbrowse");

            Property(t => t.permitirEmitirSemTabela)
                .HasColumnName("permitiremitirsemtabela");

            Property(t => t.importarProgramacaoEntregaOrdemCompra)
                .HasColumnName("importarprogramacaoentregaordemcompra");

            Property(t => t.contabilizar)
                .HasColumnName("contabilizar");

            Property(t => t.reduzido26)
                .HasColumnName("reduzido26");

            Property(t => t.historico26)
                .HasColumnName("historico26");

            Property(t => t.centroCusto26)
                .HasColumnName("centrocusto26");

            Property(t => t.percDescontoCooperativa)
                .HasColumnName("percdescontocooperativa");

            Property(t => t.informarTrajetoManualmente)
                .HasColumnName("informartrajetomanualmente");

            Property(t => t.utilizarRotograma)
                .HasColumnName("utilizarrotograma");

            Property(t => t.valorMercadoriaUtilizarCalculoFrete)
                .HasColumnName("valormercadoriautilizarcalculofrete");

            // The flags bloquearEmissaoOrdemServicoAberto here and bloquearEmissaoManifestoAberto
            // further down are required and stored separately. The later
            // quandoChecarManifestoAberto and considerarChecarManifestoAberto are also separate
            // required columns.
            Property(t => t.bloquearEmissaoOrdemServicoAberto)
                .HasColumnName("bloquearemissaoordemservicoaberto")
                .IsRequired();

            Property(t => t.checarEngateVeiculos)
                .HasColumnName("checarengateveiculos")
                .IsRequired();

            Property(t => t.contabilizarRemessaExterior)
                .HasColumnName("contabilizarremessaexterior")
                .IsRequired();

            Property(t => t.atribuirTarasVeiculos)
                .HasColumnName("atribuirtarasveiculos")
                .IsRequired();

            Property(t => t.viaSImprimirTarasVeiculos)
                .HasColumnName("viasimprimirtarasveiculos")
                .IsRequired();

            Property(t => t.permitirAlterarTaxaPedagioCotacaoVinculada)
                .HasColumnName("permitiralterartaxapedagiocotacaovinculada")
                .IsRequired();

            Property(t => t.subtrairTaxaPedagioCotacaoVinculada)
                .HasColumnName("subtrairtaxapedagiocotacaovinculada")
                .IsRequired();

            Property(t => t.apontamentoDiferenciado)
                .HasColumnName("apontamentodiferenciado")
                .IsRequired();

            Property(t => t.selecionarCondicaoEspecial)
                .HasColumnName("selecionarcondicaoespecial")
                .IsRequired();

            Property(t => t.atribuirVolumesEtiquetas)
                .HasColumnName("atribuirvolumesetiquetas")
                .IsRequired();

            Property(t => t.quantidadeDiasValidarInclusao)
                .HasColumnName("quantidadediasvalidarinclusao");

            // The property testarDuplicidadeDocumentoinDependenteserie maps to
            // testarduplicidadedocumentoindependenteserie. Its mixed-case fragments fold into one
            // lower-case word in the column.
            Property(t => t.testarDuplicidadeDocumentoinDependenteserie)
                .HasColumnName("testarduplicidadedocumentoindependenteserie")
                .IsRequired();

            Property(t => t.calcularAcertoFinanceiro)
                .HasColumnName("calcularacertofinanceiro")
                .IsRequired();

            Property(t => t.atribuirCnpjCpfCodigoDadosCliente)
                .HasColumnName("atribuircnpjcpfcodigodadoscliente");

            Property(t => t.informarEquipamentoRefrigeracaoItem)
                .HasColumnName("informarequipamentorefrigeracaoitem")
                .IsRequired();

            Property(t => t.totalizarRefrigeracaoEquipamento)
                .HasColumnName("totalizarrefrigeracaoequipamento")
                .IsRequired();

            Property(t => t.gerarAdiantamentoAutomatico)
                .HasColumnName("geraradiantamentoautomatico")
                .IsRequired();

            Property(t => t.calcularPesoBrutoTotalCombinado)
                .HasColumnName("calcularpesobrutototalcombinado")
                .IsRequired();

            Property(t => t.utilizarRemanifesto)
                .HasColumnName("utilizarremanifesto")
                .IsRequired();

            Property(t => t.somarDescontoValorContabilItem)
                .HasColumnName("somardescontovalorcontabilitem")
                .IsRequired();

            Property(t => t.obrigatorioOrdemAbastecimento)
                .HasColumnName("obrigatorioordemabastecimento")
                .IsRequired();

            Property(t => t.bloquearEmissaoManifestoAberto)
                .HasColumnName("bloquearemissaomanifestoaberto")
                .IsRequired();

            // The properties estruturalInicialResultadoExercicio_id and
            // estruturalFinalResultadoExercicio_id are text capped at 22 characters, so they are
            // not numeric ids. This mapping does not check that the initial value sorts before the
            // final one.
            Property(t => t.estruturalInicialResultadoExercicio_id)
                .HasColumnName("estruturalinicialresultadoexercicio")
                .HasMaxLength(22);

            Property(t => t.estruturalFinalResultadoExercicio_id)
                .HasColumnName("estruturalfinalresultadoexercicio")
                .HasMaxLength(22);

            Property(t => t.alterarCondicaoPagamentoLimiteCreditoultrapassado)
                .HasColumnName("alterarcondicaopagamentolimitecreditoultrapassado")
                .IsRequired();

            Property(t => t.obrigatorioVincularColeta)
                .HasColumnName("obrigatoriovincularcoleta")
                .IsRequired();

            // The property dtInicioVincularColeta is optional and sits next to the required
            // obrigatorioVincularColeta. A row can enable the flag with no start value stored when
            // the type allows null.
            Property(t => t.dtInicioVincularColeta)
                .HasColumnName("dtiniciovincularcoleta");

            Property(t => t.enviarPefin)
                .HasColumnName("enviarpefin")
                .IsRequired();

            Property(t => t.permitirVincularColetaInternacional)
                .HasColumnName("permitirvincularcoletainternacional")
                .IsRequired();

            Property(t => t.formaPagamento)
                .HasColumnName("formapagamento")
                .IsRequired();

            Property(t => t.informarItemDocumento)
                .HasColumnName("informaritemdocumento")
                .IsRequired();

            Property(t => t.executarVacuumCalculoBalancete)
                .HasColumnName("executarvacuumcalculobalancete")
                .IsRequired();

            Property(t => t.utilizarValor)
                .HasColumnName("utilizarvalor")
                .IsRequired();

            Property(t => t.buscarMotorista)
                .HasColumnName("buscarmotorista")
                .IsRequired();

            Property(t => t.validarDataEmissaoComDataDigitacao)
                .HasColumnName("validardataemissaocomdatadigitacao")
                .IsRequired();

            // The property quantidadeHorasDigitacaoAposEmissao is optional, while
            // validarDataEmissaoComDataDigitacao just above is required. The flag is always
            // present; the hour count may be empty.
            Property(t => t.quantidadeHorasDigitacaoAposEmissao)
                .HasColumnName("quantidadehorasdigitacaoaposemissao");

            Property(t => t.utilizarValorMercadoriaEfeitoSeguro)
                .HasColumnName("utilizarvalormercadoriaefeitoseguro")
                .IsRequired();

            Property(t => t.filtroData)
                .HasColumnName("filtrodata");

            Property(t => t.tipoTitulo_id)
                .HasColumnName("tipotitulo");

            // The property fReteRedespachoPadrao, with an upper-case R, maps to
            // freteredespachopadrao and is required.
            Property(t => t.fReteRedespachoPadrao)
                .HasColumnName("freteredespachopadrao")
                .IsRequired();

            // The text observacaoAdiantamentoFrotaPropria is optional and has no length limit. The
            // flag utilizarObservacaoAdiantamentoFrotaPropria below is required and stored on its
            // own, so the text may be empty even when the flag is set.
            Property(t => t.observacaoAdiantamentoFrotaPropria)
                .HasColumnName("observacaoadiantamentofrotapropria");

            Property(t => t.utilizarObservacaoAdiantamentoFrotaPropria)
                .HasColumnName("utilizarobservacaoadiantamentofrotapropria")
                .IsRequired();

            Property(t => t.obrigatorioTipoTitulo)
                .HasColumnName("obrigatoriotipotitulo")
                .IsRequired();

            // The three imprimirCopiaPagamento* flags, for Dinheiro, Cheque and DebitoConta, are
            // required. Each has its own column, and this mapping does not tie them together.
            Property(t => t.imprimirCopiaPagamentoDinheiro)
                .HasColumnName("imprimircopiapagamentodinheiro")
                .IsRequired();

            Property(t => t.imprimirCopiaPagamentoCheque)
                .HasColumnName("imprimircopiapagamentocheque")
                .IsRequired();

            Property(t => t.imprimirCopiaPagamentoDebitoConta)
                .HasColumnName("imprimircopiapagamentodebitoconta")
                .IsRequired();

            Property(t => t.bloquearAlteracaoComposicaoChegada)
                .HasColumnName("bloquearalteracaocomposicaochegada")
                .IsRequired();

            Property(t => t.habilitarLocadoConsumoInterno)
                .HasColumnName("habilitarlocadoconsumointerno")
                .IsRequired();

            Property(t => t.desvincularConhecimentoManifesto)
                .HasColumnName("desvincularconhecimentomanifesto")
                .IsRequired();

            Property(t => t.valorMaximoMercadoriaNotaFiscal)
                .HasColumnName("valormaximomercadorianotafiscal");

            Property(t => t.checarLimiteCredito)
                .HasColumnName("checarlimitecredito")
                .IsRequired();

            Property(t => t.mostrarProtocoloApontamentoDiferenciado)
                .HasColumnName("mostrarprotocoloapontamentodiferenciado")
                .IsRequired();

            Property(t => t.visualizarDados)
                .HasColumnName("visualizardados")
                .IsRequired();

            Property(t => t.pagarDiariaAcertoViagem)
                .HasColumnName("pagardiariaacertoviagem")
                .IsRequired();

            Property(t => t.quantidadeMaximaAdiantamentosAbertosMotoristaFrotaPropria)
                .HasColumnName("quantidademaximaadiantamentosabertosmotoristafrotapropria");

            Property(t => t.obrigatorioInformarPrevisaoEntrega)
                .HasColumnName("obrigatorioinformarprevisaoentrega")
                .IsRequired();

            // The cooperativa INSS pair percBaseInssEmpresaCooperativa and
            // percInssSobreBaseEmpresaCooperativa adds a third INSS variant beside the plain and
            // Empresa pairs mapped earlier. All six are optional.
            Property(t => t.percBaseInssEmpresaCooperativa)
                .HasColumnName("percbaseinssempresacooperativa");

            Property(t => t.percInssSobreBaseEmpresaCooperativa)
                .HasColumnName("percinsssobrebaseempresacooperativa");

            // The block reduzido27 to reduzido32 is followed by historico27 to historico32 and
            // centroCusto27 to centroCusto32, extending all three families by six numbers each
            // with the same lower-case naming.
            Property(t => t.reduzido27)
                .HasColumnName("reduzido27");

            Property(t => t.reduzido28)
                .HasColumnName("reduzido28");

            Property(t => t.reduzido29)
                .HasColumnName("reduzido29");

            Property(t => t.reduzido30)
                .HasColumnName("reduzido30");

            Property(t => t.reduzido31)
                .HasColumnName("reduzido31");

            Property(t => t.reduzido32)
                .HasColumnName("reduzido32");

            Property(t => t.historico27)
                .HasColumnName("historico27");

            Property(t => t.historico28)
                .HasColumnName("historico28");

            Property(t => t.historico29)
                .HasColumnName("historico29");

            Property(t => t.historico30)
                .HasColumnName("historico30");

            Property(t => t.historico31)
                .HasColumnName("historico31");

            Property(t => t.historico32)
                .HasColumnName("historico32");

            Property(t => t.centroCusto27)
                .HasColumnName("centrocusto27");

            Property(t => t.centroCusto28)
                .HasColumnName("centrocusto28");

            Property(t => t.centroCusto29)
                .HasColumnName("centrocusto29");

            Property(t => t.centroCusto30)
                .HasColumnName("centrocusto30");

            Property(t => t.centroCusto31)
                .HasColumnName("centrocusto31");

            Property(t => t.centroCusto32)
                .HasColumnName("centrocusto32");

            // The four cooperativa PIS and COFINS percentages repeat the percBase and
            // perc*SobreBase pattern of the PessoaJuridica, PessoaFisica and OptanteSimples groups
            // mapped earlier, with the suffix Cooperativa. All are optional.
            Property(t => t.percBasePisCooperativa)
                .HasColumnName("percbasepiscooperativa");

            Property(t => t.percPisSobreBaseCooperativa)
                .HasColumnName("percpissobrebasecooperativa");

            Property(t => t.percBaseCofinsCooperativa)
                .HasColumnName("percbasecofinscooperativa");

            Property(t => t.percCofinsSobreBaseCooperativa)
                .HasColumnName("perccofinssobrebasecooperativa");

            Property(t => t.quandoChecarManifestoAberto)
                .HasColumnName("quandochecarmanifestoaberto")
                .IsRequired();

            Property(t => t.obrigatorioInformarNumeroLacre)
                .HasColumnName("obrigatorioinformarnumerolacre")
                .IsRequired();

            Property(t => t.enviarPlacaVeiculoNaObservacaoXml)
                .HasColumnName("enviarplacaveiculonaobservacaoxml")
                .IsRequired();

            Property(t => t.considerarChecarManifestoAberto)
                .HasColumnName("considerarchecarmanifestoaberto")
                .IsRequired();

            Property(t => t.permitirInformarDescontoComissao)
                .HasColumnName("permitirinformardescontocomissao")
                .IsRequired();

            Property(t => t.informarTipoTituloaoCompor)
                .HasColumnName("informartipotituloaocompor")
                .IsRequired();

            Property(t => t.destinatarioPagadorFrete)
                .HasColumnName("destinatariopagadorfrete")
                .IsRequired();

            Property(t => t.percPisRentabilidade)
                .HasColumnName("percpisrentabilidade");

            Property(t => t.percCofinsRentabilidade)
                .HasColumnName("perccofinsrentabilidade");

            Property(t => t.filtrarImportacaoXml)
                .HasColumnName("filtrarimportacaoxml")
                .IsRequired();

            Property(t => t.considerarDestinatarioEnderecoEntregaFiltroCotacao)
                .HasColumnName("considerardestinatarioenderecoentregafiltrocotacao")
                .IsRequired();

            Property(t => t.utilizarContaContabil)
                .HasColumnName("utilizarcontacontabil")
                .IsRequired();

            Property(t => t.obrigatorioCentroCusto)
                .HasColumnName("obrigatoriocentrocusto")
                .IsRequired();

            // Each property whose name starts with situacaoTributaria is text capped at 3
            // characters, whether Padrao, PessoaFisica, OptantePeloSimples, Cooperativa,
            // ExportaAcima50Porcento, EntregaExterior or ColetaExterior. A four-character value
            // fails EF validation on SaveChanges.
            Property(t => t.situacaoTributariaPisPadrao)
                .HasColumnName("situacaotributariapispadrao")
                .HasMaxLength(3);

            Property(t => t.situacaoTributariaCofinsPadrao)
                .HasColumnName("situacaotributariacofinspadrao")
                .HasMaxLength(3);

            // The five *InformarctrcOrigem flags, for reentrega, complementar, devolucao, cortesia
            // and complementarImposto, are required and map to columns with the fragment ctrc kept
            // in lower case.
            Property(t => t.reentregaInformarctrcOrigem)
                .HasColumnName("reentregainformarctrcorigem")
                .IsRequired();

            Property(t => t.complementarInformarctrcOrigem)
                .HasColumnName("complementarinformarctrcorigem")
                .IsRequired();

            Property(t => t.devolucaoInformarctrcOrigem)
                .HasColumnName("devolucaoinformarctrcorigem")
                .IsRequired();

            Property(t => t.cortesiaInformarctrcOrigem)
                .HasColumnName("cortesiainformarctrcorigem")
                .IsRequired();

            Property(t => t.complementarImpostoInformarctrcOrigem)
                .HasColumnName("complementarimpostoinformarctrcorigem")
                .IsRequired();

            Property(t => t.limiteDiferencaMarcador)
                .HasColumnName("limitediferencamarcador");

            Property(t => t.emitirDocumento)
                .HasColumnName("emitirdocumento")
                .IsRequired();

            // The properties codigoProdutoExportacao and codigoProdutoImportacao are capped at 2
            // characters and codigoContaBroker at 3. Each limit is validated separately, so a
            // three-character product code fails even though the broker code may hold three.
            Property(t => t.codigoProdutoExportacao)
                .HasColumnName("codigoprodutoexportacao")
                .HasMaxLength(2);

            Property(t => t.codigoProdutoImportacao)
                .HasColumnName("codigoprodutoimportacao")
                .HasMaxLength(2);

            Property(t => t.codigoContaBroker)
                .HasColumnName("codigocontabroker")
                .HasMaxLength(3);

            Property(t => t.tipoContaPermitido)
                .HasColumnName("tipocontapermitido")
                .IsRequired();

            // The property acaoDuplicidadeNotaFiscal is required and stored apart from the earlier
            // checarDuplicidadeNotaFiscal flag. A row must carry both, and this mapping does not
            // make one depend on the other.
            Property(t => t.acaoDuplicidadeNotaFiscal)
                .HasColumnName("acaoduplicidadenotafiscal")
                .IsRequired();

            Property(t => t.percPedagioDocumentoSemTabelaFrete)
                .HasColumnName("percpedagiodocumentosemtabelafrete");

            Property(t => t.considerarChecagemAtrasoPagamentoCliente)
                .HasColumnName("considerarchecagematrasopagamentocliente")
                .IsRequired();

            // The property padraoEdiProcessar_id maps to padraoediprocessar. It is the last part
            // of the composite foreign key to padraoEdiProcessar configured at the end, together
            // with grupo and empresa_id, so a non-matching value fails that required relationship
            // even though no IsRequired is set here.
            Property(t => t.padraoEdiProcessar_id)
                .HasColumnName("padraoediprocessar");

            // The property nomePastaEdiArquivosProcessar is text capped at 200 characters, while
            // comandoEdiProcessar below has no length limit. Only the folder name is
            // length-checked by EF validation.
            Property(t => t.nomePastaEdiArquivosProcessar)
                .HasColumnName("nomepastaediarquivosprocessar")
                .HasMaxLength(200);

            Property(t => t.comandoEdiProcessar)
                .HasColumnName("comandoediprocessar");

            Property(t => t.permitiInformarLivremente)
                .HasColumnName("permitiinformarlivremente")
                .IsRequired();

            Property(t => t.utilizarEspecieMercadoriaXml)
                .HasColumnName("utilizarespeciemercadoriaxml")
                .IsRequired();

            Property(t => t.utilizarNaturezaMercadoriaXml)
                .HasColumnName("utilizarnaturezamercadoriaxml")
                .IsRequired();

            Property(t => t.contabilizarRateioVeiculo)
                .HasColumnName("contabilizarrateioveiculo")
                .IsRequired();

            Property(t => t.situacaoTributariaPisPessoaFisicaPadrao)
                .HasColumnName("situacaotributariapispessoafisicapadrao")
                .HasMaxLength(3);

            Property(t => t.situacaoTributariaCofinsPessoaFisicaPadrao)
                .HasColumnName("situacaotributariacofinspessoafisicapadrao")
                .HasMaxLength(3);

            Property(t => t.expedidorAtualizarLocalColeta)
                .HasColumnName("expedidoratualizarlocalcoleta")
                .IsRequired();

            Property(t => t.recebedorAtualizarLocalEntrega)
                .HasColumnName("recebedoratualizarlocalentrega")
                .IsRequired();

            Property(t => t.conferirEnderecoClienteImportarcaoXml)
                .HasColumnName("conferirenderecoclienteimportarcaoxml")
                .IsRequired();

            Property(t => t.informarultimAContaUtilizada)
                .HasColumnName("informarultimacontautilizada")
                .IsRequired();

            Property(t => t.obrigatorioDocumentoRecebedorMercadoria)
                .HasColumnName("obrigatoriodocumentorecebedormercadoria")
                .IsRequired();

            Property(t => t.quantidadeMinimaCaracteresRecebedorMercadoria)
                .HasColumnName("quantidademinimacaracteresrecebedormercadoria");

            Property(t => t.obrigatorioDataAgendamento)
                .HasColumnName("obrigatoriodataagendamento")
                .IsRequired();

            Property(t => t.calcularAcertoFinanceiroTipoFrota)
                .HasColumnName("calcularacertofinanceirotipofrota")
                .IsRequired();

            Property(t => t.atribuirAcertoFinanceiroCustoViagem)
                .HasColumnName("atribuiracertofinanceirocustoviagem")
                .IsRequired();

            Property(t => t.informarMotorista)
                .HasColumnName("informarmotorista")
                .IsRequired();

            // The property obrigatorioExpedidorRemetenteEstrangeiro is required, but its
            // counterpart obrigatorioRecebedorDestinatarioEstrangeiro below has no IsRequired. The
            // two columns differ in how EF treats a null value.
            Property(t => t.obrigatorioExpedidorRemetenteEstrangeiro)
                .HasColumnName("obrigatorioexpedidorremetenteestrangeiro")
                .IsRequired();

            Property(t => t.obrigatorioRecebedorDestinatarioEstrangeiro)
                .HasColumnName("obrigatoriorecebedordestinatarioestrangeiro");

            Property(t => t.verificarValidadeApoliceSeguroCliente)
                .HasColumnName("verificarvalidadeapolicesegurocliente")
                .IsRequired();

            Property(t => t.diasAvisarAntecedenciaVencimentoApoliceSeguroCliente)
                .HasColumnName("diasavisarantecedenciavencimentoapolicesegurocliente");

            Property(t => t.redespachoAtualizarLocalEntrega)
                .HasColumnName("redespachoatualizarlocalentrega")
                .IsRequired();

            Property(t => t.utilizarValorMercadoriaCalculoFreteXml)
                .HasColumnName("utilizarvalormercadoriacalculofretexml")
                .IsRequired();

            Property(t => t.utilizarQuantidadeCalculoFreteXml)
                .HasColumnName("utilizarquantidadecalculofretexml")
                .IsRequired();

            Property(t => t.liberarEmissaoInadimplenteQuandoPossuirColetaVinculadaLiberada)
                .HasColumnName("liberaremissaoinadimplentequandopossuircoletavinculadaliberada")
                .IsRequired();

            Property(t => t.situacaoTributariaPisOptantePeloSimplesPadrao)
                .HasColumnName("situacaotributariapisoptantepelosimplespadrao")
                .HasMaxLength(3);

            Property(t => t.situacaoTributariaCofinsOptantePeloSimplesPadrao)
                .HasColumnName("situacaotributariacofinsoptantepelosimplespadrao")
                .HasMaxLength(3);

            Property(t => t.permitirExcluirDocumentoEntregue)
                .HasColumnName("permitirexcluirdocumentoentregue")
                .IsRequired();

            // The property posicaoCnabPadraoCompor is required. It is separate from
            // valorMinimoEnvioCnab, mapped earlier, and nothing in this class relates the two.
            Property(t => t.posicaoCnabPadraoCompor)
                .HasColumnName("posicaocnabpadraocompor")
                .IsRequired();

            Property(t => t.quantidadeCalculoFreteObrigatorio)
                .HasColumnName("quantidadecalculofreteobrigatorio")
                .IsRequired();

            Property(t => t.situacaoTributariaPisCooperativaPadrao)
                .HasColumnName("situacaotributariapiscooperativapadrao")
                .HasMaxLength(3);

            Property(t => t.situacaoTributariaCofinsCooperativaPadrao)
                .HasColumnName("situacaotributariacofinscooperativapadrao")
                .HasMaxLength(3);

            Property(t => t.permitirAlterarValorFreteCotacaoVinculada)
                .HasColumnName("permitiralterarvalorfretecotacaovinculada")
                .IsRequired();

            Property(t => t.obrigatorioSituacaoTributaria)
                .HasColumnName("obrigatoriosituacaotributaria")
                .IsRequired();

            Property(t => t.obrigatorioNaturezaOperacao)
                .HasColumnName("obrigatorionaturezaoperacao")
                .IsRequired();

            Property(t => t.obrigatorioTipoOperacao)
                .HasColumnName("obrigatoriotipooperacao")
                .IsRequired();

            Property(t => t.mostrarCotacao)
                .HasColumnName("mostrarcotacao")
                .IsRequired();

            // The property tipoContatoReceberNotaFiscal_id maps to tipocontatorecebernotafiscal
            // and is optional, with no relationship configured here.
            Property(t => t.tipoContatoReceberNotaFiscal_id)
                .HasColumnName("tipocontatorecebernotafiscal");

            Property(t => t.obrigatorioCarga)
                .HasColumnName("obrigatoriocarga")
                .IsRequired();

            Property(t => t.informarClassificacaoFileLogic)
                .HasColumnName("informarclassificacaofilelogic")
                .IsRequired();

            Property(t => t.gerarFileLogic)
                .HasColumnName("gerarfilelogic")
                .IsRequired();

            Property(t => t.considerarPedagioDestacadoDocumentoComoPedagio)
                .HasColumnName("considerarpedagiodestacadodocumentocomopedagio")
                .IsRequired();

            Property(t => t.utilizarComoValorBasePisCofins)
                .HasColumnName("utilizarcomovalorbasepiscofins")
                .IsRequired();

            Property(t => t.permitirDeletarFaturaProcessada)
                .HasColumnName("permitirdeletarfaturaprocessada")
                .IsRequired();

            Property(t => t.habilitarItensGeraDocumento)
                .HasColumnName("habilitaritensgeradocumento")
                .IsRequired();

            Property(t => t.obrigatorioDTPrevisaoFechamento)
                .HasColumnName("obrigatoriodtprevisaofechamento")
                .IsRequired();

            Property(t => t.filtrarPorPeriodo)
                .HasColumnName("filtrarporperiodo")
                .IsRequired();

            Property(t => t.regraduplicAcaoCarga)
                .HasColumnName("regraduplicacaocarga")
                .IsRequired();

            Property(t => t.permitirEmissaoClienteInadimplenteXml)
                .HasColumnName("permitiremissaoclienteinadimplentexml")
                .IsRequired();

            // The three utilizarPefVeiculo* flags, for Proprio, Terceiro and Agregado, are
            // required. They parallel the later utilizarViagemVeiculo* flags, but all six are
            // independent columns.
            Property(t => t.utilizarPefVeiculoProprio)
                .HasColumnName("utilizarpefveiculoproprio")
                .IsRequired();

            Property(t => t.utilizarPefVeiculoTerceiro)
                .HasColumnName("utilizarpefveiculoterceiro")
                .IsRequired();

            Property(t => t.utilizarPefVeiculoAgregado)
                .HasColumnName("utilizarpefveiculoagregado")
                .IsRequired();

            // The property cnpjCpfCodigoAdministradoraPefPadrao is text capped at 20 and goes with
            // vinculoAdministradoraPefPadrao_id. The later
            // cnpjCpfCodigoAdministradoraIntegracaoPadrao and
            // vinculoAdministradoraIntegracaoPadrao_id repeat that shape in separate columns.
            Property(t => t.cnpjCpfCodigoAdministradoraPefPadrao)
                .HasColumnName("cnpjcpfcodigoadministradorapefpadrao")
                .HasMaxLength(20);

            Property(t => t.vinculoAdministradoraPefPadrao_id)
                .HasColumnName("vinculoadministradorapefpadrao");

            Property(t => t.gerarPef)
                .HasColumnName("gerarpef")
                .IsRequired();

            Property(t => t.apropriarCreditoPisCofins)
                .HasColumnName("apropriarcreditopiscofins")
                .IsRequired();

            Property(t => t.situacaoTributariaPisExportaAcima50PorcentoPadrao)
                .HasColumnName("situacaotributariapisexportaacima50porcentopadrao")
                .HasMaxLength(3);

            Property(t => t.situacaoTributariaCofinsExportaAcima50PorcentoPadrao)
                .HasColumnName("situacaotributariacofinsexportaacima50porcentopadrao")
                .HasMaxLength(3);

            // The properties acaoAcertoViagemMesmoPeriodoMotorista and
            // abrangenciaAcertoViagemMesmoPeriodoMotorista are both required. A row therefore
            // stores an action and a scope together even if other code reads only one of them.
            Property(t => t.acaoAcertoViagemMesmoPeriodoMotorista)
                .HasColumnName("acaoacertoviagemmesmoperiodomotorista")
                .IsRequired();

            Property(t => t.abrangenciaAcertoViagemMesmoPeriodoMotorista)
                .HasColumnName("abrangenciaacertoviagemmesmoperiodomotorista")
                .IsRequired();

            Property(t => t.obrigatorioValorCambioEmissao)
                .HasColumnName("obrigatoriovalorcambioemissao")
                .IsRequired();

            Property(t => t.permitirIncluIrDocumentoEntregue)
                .HasColumnName("permitirincluirdocumentoentregue")
                .IsRequired();

            Property(t => t.permitirUtilizar)
                .HasColumnName("permitirutilizar")
                .IsRequired();

            Property(t => t.nivelMostrarDados)
                .HasColumnName("nivelmostrardados")
                .IsRequired();

            Property(t => t.permitirSomenteDocumentosMesmaViagemComposicao)
                .HasColumnName("permitirsomentedocumentosmesmaviagemcomposicao")
                .IsRequired();

            Property(t => t.contabilizarDepreciacaoFilialUnidade)
                .HasColumnName("contabilizardepreciacaofilialunidade")
                .IsRequired();

            Property(t => t.alterarDocumentoGerado)
                .HasColumnName("alterardocumentogerado")
                .IsRequired();

            Property(t => t.buscarXml)
                .HasColumnName("buscarxml")
                .IsRequired();

            Property(t => t.utilizarRastreamento)
                .HasColumnName("utilizarrastreamento")
                .IsRequired();

            Property(t => t.atualizarCadastros)
                .HasColumnName("atualizarcadastros")
                .IsRequired();

            Property(t => t.disponibilizarVinculacao)
                .HasColumnName("disponibilizarvinculacao")
                .IsRequired();

            // The property quantidadeMaximaItens is optional. A null, when the type allows it, or
            // a zero is stored as given, and this mapping enforces no ceiling on anything.
            Property(t => t.quantidadeMaximaItens)
                .HasColumnName("quantidademaximaitens");

            Property(t => t.verificarCentroCustoPermitidoFilialUnidade)
                .HasColumnName("verificarcentrocustopermitidofilialunidade")
                .IsRequired();

            Property(t => t.contabilizarRateioVeiculoEmpresaDiferente)
                .HasColumnName("contabilizarrateioveiculoempresadiferente")
                .IsRequired();

            Property(t => t.contabilizarFilialUnidadeEmpresaDiferente)
                .HasColumnName("contabilizarfilialunidadeempresadiferente")
                .IsRequired();

            Property(t => t.situacaoEmissao)
                .HasColumnName("situacaoemissao")
                .IsRequired();

            Property(t => t.utilizarFreteCarreteiroAcertado)
                .HasColumnName("utilizarfretecarreteiroacertado")
                .IsRequired();

            Property(t => t.utilizarOrdemAbastecimento)
                .HasColumnName("utilizarordemabastecimento")
                .IsRequired();

            Property(t => t.obrigatorioFreteCarreteiroAcertado)
                .HasColumnName("obrigatoriofretecarreteiroacertado")
                .IsRequired();

            Property(t => t.informarValor)
                .HasColumnName("informarvalor")
                .IsRequired();

            Property(t => t.obrigatorioValor)
                .HasColumnName("obrigatoriovalor")
                .IsRequired();

            Property(t => t.obrigatorioFornecedor)
                .HasColumnName("obrigatoriofornecedor")
                .IsRequired();

            Property(t => t.utilizarControleRentabilidade)
                .HasColumnName("utilizarcontrolerentabilidade")
                .IsRequired();

            // The property controleRentabilidade_id maps to controlerentabilidade and is optional,
            // while utilizarControleRentabilidade just above is required. The flag can be set with
            // no id stored.
            Property(t => t.controleRentabilidade_id)
                .HasColumnName("controlerentabilidade");

            // The three acaoPagadorFrete* settings, for ColetaVinculada, CotacaoVinculada and
            // EmissaoXml, are required and each maps to its own lower-case column.
            Property(t => t.acaoPagadorFreteDocumentoColetaVinculada)
                .HasColumnName("acaopagadorfretedocumentocoletavinculada")
                .IsRequired();

            Property(t => t.acaoPagadorFreteDocumentoCotacaoVinculada)
                .HasColumnName("acaopagadorfretedocumentocotacaovinculada")
                .IsRequired();

            Property(t => t.acaoPagadorFreteDocumentoEmissaoXml)
                .HasColumnName("acaopagadorfretedocumentoemissaoxml")
                .IsRequired();

            Property(t => t.valorFReteReferenciaAgregado)
                .HasColumnName("valorfretereferenciaagregado");

            Property(t => t.considerarComoPreponderantementeExportador)
                .HasColumnName("considerarcomopreponderantementeexportador")
                .IsRequired();

            Property(t => t.transmitirPef)
                .HasColumnName("transmitirpef")
                .IsRequired();

            Property(t => t.valorRateioDiferenteValorNota)
                .HasColumnName("valorrateiodiferentevalornota")
                .IsRequired();

            Property(t => t.permitirDataMaiorAtual)
                .HasColumnName("permitirdatamaioratual")
                .IsRequired();

            Property(t => t.valorMaximoDiario)
                .HasColumnName("valormaximodiario");

            Property(t => t.obrigatorioDtEntrega)
                .HasColumnName("obrigatoriodtentrega")
                .IsRequired();

            Property(t => t.alimentarNotasFiscaisNumeroPedido)
                .HasColumnName("alimentarnotasfiscaisnumeropedido")
                .IsRequired();

            Property(t => t.jogarNumeroPedidoObservacaoAutomatica)
                .HasColumnName("jogarnumeropedidoobservacaoautomatica")
                .IsRequired();

            // The property nomeJogarNumeroPedidoObservacaoAutomatica is text capped at 30
            // characters and goes with the required flag jogarNumeroPedidoObservacaoAutomatica
            // above. The text may still be empty when the flag is set.
            Property(t => t.nomeJogarNumeroPedidoObservacaoAutomatica)
                .HasColumnName("nomejogarnumeropedidoobservacaoautomatica")
                .HasMaxLength(30);

            Property(t => t.emissaoParaRedespachoUtilizandoXml)
                .HasColumnName("emissaopararedespachoutilizandoxml")
                .IsRequired();

            Property(t => t.pagadorEmissaoParaRedespachoUtilizandoXml)
                .HasColumnName("pagadoremissaopararedespachoutilizandoxml")
                .IsRequired();

            // The property ocorrenciaPadraoGerarBoConferenciadivergente has no _id suffix and is
            // optional. Like ocorrenciaPadraoGerarBoConferenciasObra further down, it is a plain
            // column here.
            Property(t => t.ocorrenciaPadraoGerarBoConferenciadivergente)
                .HasColumnName("ocorrenciapadraogerarboconferenciadivergente");

            Property(t => t.montagemValorDepreciar)
                .HasColumnName("montagemvalordepreciar")
                .IsRequired();

            Property(t => t.calcularValorCustoPedagioViagemFrotaAgregado)
                .HasColumnName("calcularvalorcustopedagioviagemfrotaagregado")
                .IsRequired();

            Property(t => t.calcularValorCustoPedagioViagemFrotaTerceiro)
                .HasColumnName("calcularvalorcustopedagioviagemfrotaterceiro")
                .IsRequired();

            Property(t => t.tipoAbastecimentoFrotaTerceiro)
                .HasColumnName("tipoabastecimentofrotaterceiro")
                .IsRequired();

            Property(t => t.tipoAbastecimentoFrotaAgregado)
                .HasColumnName("tipoabastecimentofrotaagregado")
                .IsRequired();

            // The exterior PIS and COFINS settings pair a required calcular* flag for
            // EntregaExterior and ColetaExterior with a three-character situacaoTributaria*
            // default for the same case. Four flags and four codes map to eight separate columns.
            Property(t => t.calcularPisEntregaExterior)
                .HasColumnName("calcularpisentregaexterior")
                .IsRequired();

            Property(t => t.calcularPisColetaExterior)
                .HasColumnName("calcularpiscoletaexterior")
                .IsRequired();

            Property(t => t.situacaoTributariaPisEntregaExteriorPadrao)
                .HasColumnName("situacaotributariapisentregaexteriorpadrao")
                .HasMaxLength(3);

            Property(t => t.situacaoTributariaPisColetaExteriorPadrao)
                .HasColumnName("situacaotributariapiscoletaexteriorpadrao")
                .HasMaxLength(3);

            Property(t => t.calcularCofinsEntregaExterior)
                .HasColumnName("calcularcofinsentregaexterior")
                .IsRequired();

            Property(t => t.calcularCofinsColetaExterior)
                .HasColumnName("calcularcofinscoletaexterior")
                .IsRequired();

            Property(t => t.situacaoTributariaCofinsEntregaExteriorPadrao)
                .HasColumnName("situacaotributariacofinsentregaexteriorpadrao")
                .HasMaxLength(3);

            Property(t => t.situacaoTributariaCofinsColetaExteriorPadrao)
                .HasColumnName("situacaotributariacofinscoletaexteriorpadrao")
                .HasMaxLength(3);

            Property(t => t.quantidadeDiasretroAtivosValidarAdiantamento)
                .HasColumnName("quantidadediasretroativosvalidaradiantamento");

            Property(t => t.quantidadeDiasBloqueioSemEmissao)
                .HasColumnName("quantidadediasbloqueiosememissao");

            Property(t => t.formaDefinicaoSituacaoTributariaIcms)
                .HasColumnName("formadefinicaosituacaotributariaicms")
                .IsRequired();

            Property(t => t.liberarValePedagioAutomaticamente)
                .HasColumnName("liberarvalepedagioautomaticamente")
                .IsRequired();

            // The integration pair cnpjCpfCodigoAdministradoraIntegracaoPadrao (capped at 20) and
            // vinculoAdministradoraIntegracaoPadrao_id has the same shape as the Pef pair mapped
            // earlier. The required flag integrarValePedagioAdministradora is stored separately.
            Property(t => t.cnpjCpfCodigoAdministradoraIntegracaoPadrao)
                .HasColumnName("cnpjcpfcodigoadministradoraintegracaopadrao")
                .HasMaxLength(20);

            Property(t => t.vinculoAdministradoraIntegracaoPadrao_id)
                .HasColumnName("vinculoadministradoraintegracaopadrao");

            Property(t => t.integrarValePedagioAdministradora)
                .HasColumnName("integrarvalepedagioadministradora")
                .IsRequired();

            Property(t => t.quantidadeDiasManterXml)
                .HasColumnName("quantidadediasmanterxml");

            Property(t => t.formaAcerto)
                .HasColumnName("formaacerto")
                .IsRequired();

            Property(t => t.sugerirBancoImpressao)
                .HasColumnName("sugerirbancoimpressao")
                .IsRequired();

            Property(t => t.obrigatorioInformarTemperatura)
                .HasColumnName("obrigatorioinformartemperatura")
                .IsRequired();

            Property(t => t.mostrarMensagemGerenciadoraRisco)
                .HasColumnName("mostrarmensagemgerenciadorarisco")
                .IsRequired();

            // The text mensagemGerenciadoraRisco is optional and unbounded in this mapping. The
            // flag mostrarMensagemGerenciadoraRisco above is required, so the flag can be set
            // while the message is empty.
            Property(t => t.mensagemGerenciadoraRisco)
                .HasColumnName("mensagemgerenciadorarisco");

            Property(t => t.dadosSeguradoraObrigatorios)
                .HasColumnName("dadosseguradoraobrigatorios")
                .IsRequired();

            Property(t => t.informarleiTransparenciaNivel)
                .HasColumnName("informarleitransparencianivel")
                .IsRequired();

            Property(t => t.pesquisarNotaFiscalSaida)
                .HasColumnName("pesquisarnotafiscalsaida")
                .IsRequired();

            Property(t => t.pesquisarNotaFiscalCliente)
                .HasColumnName("pesquisarnotafiscalcliente")
                .IsRequired();

            Property(t => t.gerarMdfe)
                .HasColumnName("gerarmdfe")
                .IsRequired();

            Property(t => t.transmitirMdfe)
                .HasColumnName("transmitirmdfe")
                .IsRequired();

            Property(t => t.encerrarMdfe)
                .HasColumnName("encerrarmdfe")
                .IsRequired();

            // The properties documentoEletronicoEventoEncerramento_id and
            // documentoEletronicoEventoCancelamento_id, and later the CartaCorrecao id, drop _id
            // in their columns. The later documentoEletronicoEventoInclusaoMotorista has no
            // suffix, and all are optional plain columns.
            Property(t => t.documentoEletronicoEventoEncerramento_id)
                .HasColumnName("documentoeletronicoeventoencerramento");

            Property(t => t.documentoEletronicoEventoCancelamento_id)
                .HasColumnName("documentoeletronicoeventocancelamento");

            Property(t => t.validarValorMercadoriaDocumentoCotacao)
                .HasColumnName("validarvalormercadoriadocumentocotacao")
                .IsRequired();

            Property(t => t.regraValidarVinculacaoCotacao)
                .HasColumnName("regravalidarvinculacaocotacao")
                .IsRequired();

            Property(t => t.valorMaximoarredondamento)
                .HasColumnName("valormaximoarredondamento");

            Property(t => t.impostos)
                .HasColumnName("impostos")
                .IsRequired();

            Property(t => t.regraQuantidadeEntregas)
                .HasColumnName("regraquantidadeentregas")
                .IsRequired();

            Property(t => t.filtrarColetas)
                .HasColumnName("filtrarcoletas")
                .IsRequired();

            Property(t => t.enviarEmailPara)
                .HasColumnName("enviaremailpara")
                .IsRequired();

            Property(t => t.quantidadeDiasVencimentoAdiantamento)
                .HasColumnName("quantidadediasvencimentoadiantamento");

            Property(t => t.quantidadeDiasVencimentoImpostos)
                .HasColumnName("quantidadediasvencimentoimpostos");

            Property(t => t.definicaotacequiParado)
                .HasColumnName("definicaotacequiparado")
                .IsRequired();

            Property(t => t.formaControle)
                .HasColumnName("formacontrole")
                .IsRequired();

            // The trio reduzido33, historico33 and centroCusto33 adds one number to each family in
            // a single step. Numbers 34 to 37 are added the same way further down.
            Property(t => t.reduzido33)
                .HasColumnName("reduzido33");

            Property(t => t.historico33)
                .HasColumnName("historico33");

            Property(t => t.centroCusto33)
                .HasColumnName("centrocusto33");

            Property(t => t.situacaoValePedagioPef)
                .HasColumnName("situacaovalepedagiopef")
                .IsRequired();

            Property(t => t.situacaoPef)
                .HasColumnName("situacaopef")
                .IsRequired();

            Property(t => t.historicoAdicionarNroTituloPgPef)
                .HasColumnName("historicoadicionarnrotitulopgpef");

            Property(t => t.vincularNotaFiscalEntrada)
                .HasColumnName("vincularnotafiscalentrada")
                .IsRequired();

            Property(t => t.validarcfop)
                .HasColumnName("validarcfop")
                .IsRequired();

            Property(t => t.mostrarTitulosComporAfretamento)
                .HasColumnName("mostrartituloscomporafretamento")
                .IsRequired();

            Property(t => t.ocorrenciaPadraoGerarBoEquipamentoPendente_id)
                .HasColumnName("ocorrenciapadraogerarboequipamentopendente");

            Property(t => t.verificainadimplenciaManifesto)
                .HasColumnName("verificainadimplenciamanifesto")
                .IsRequired();

            Property(t => t.obrigatorioInformarManifesto)
                .HasColumnName("obrigatorioinformarmanifesto")
                .IsRequired();

            Property(t => t.checarEquipamentoPendente)
                .HasColumnName("checarequipamentopendente")
                .IsRequired();

            Property(t => t.acaoPadraoEquipamentoPendente)
                .HasColumnName("acaopadraoequipamentopendente")
                .IsRequired();

            Property(t => t.comissaoAcertoViagem)
                .HasColumnName("comissaoacertoviagem")
                .IsRequired();

            Property(t => t.documentoEletronicoEventoCartaCorrecao_id)
                .HasColumnName("documentoeletronicoeventocartacorrecao");

            Property(t => t.informarRecebedorBaixacanhoto)
                .HasColumnName("informarrecebedorbaixacanhoto")
                .IsRequired();

            Property(t => t.validarDestinatarioXml)
                .HasColumnName("validardestinatarioxml")
                .IsRequired();

            // The properties gerareSocial and importariNfcplNfe map to geraresocial and
            // importarinfcplnfe. Both are optional, and their mixed-case fragments vanish in the
            // column names.
            Property(t => t.gerareSocial)
                .HasColumnName("geraresocial");

            Property(t => t.importariNfcplNfe)
                .HasColumnName("importarinfcplnfe");

            Property(t => t.utilizarComoValorBaseIrrfInss)
                .HasColumnName("utilizarcomovalorbaseirrfinss")
                .IsRequired();

            Property(t => t.documentoPodeAlterarDadosoriginadosNotaFiscalClienteXml)
                .HasColumnName("documentopodealterardadosoriginadosnotafiscalclientexml")
                .IsRequired();

            Property(t => t.permitirAlterarManualmenteDadosoriginadossNotaFiscalClienteXml)
                .HasColumnName("permitiralterarmanualmentedadosoriginadossnotafiscalclientexml")
                .IsRequired();

            Property(t => t.regraCalculoComissao)
                .HasColumnName("regracalculocomissao")
                .IsRequired();

            Property(t => t.enderecoUtilizarVinculacaoColetas)
                .HasColumnName("enderecoutilizarvinculacaocoletas")
                .IsRequired();

            Property(t => t.enderecoUtilizarVinculacaoCotacoes)
                .HasColumnName("enderecoutilizarvinculacaocotacoes")
                .IsRequired();

            Property(t => t.vincularColetaItem)
                .HasColumnName("vincularcoletaitem")
                .IsRequired();

            Property(t => t.validarItensNotas)
                .HasColumnName("validaritensnotas")
                .IsRequired();

            Property(t => t.calcularComissao)
                .HasColumnName("calcularcomissao")
                .IsRequired();

            Property(t => t.gerarManifestoTransferenciaporEtag)
                .HasColumnName("gerarmanifestotransferenciaporetag");

            Property(t => t.considerarCidadeManifestoViagemCarregamento)
                .HasColumnName("considerarcidademanifestoviagemcarregamento")
                .IsRequired();

            Property(t => t.realizarCalculoFrete)
                .HasColumnName("realizarcalculofrete")
                .IsRequired();

            Property(t => t.permitirVincularNotasFiscais)
                .HasColumnName("permitirvincularnotasfiscais")
                .IsRequired();

            Property(t => t.nivelconsolIdAcaoCargaColetas)
                .HasColumnName("nivelconsolidacaocargacoletas")
                .IsRequired();

            Property(t => t.modoCalculoDepreciacaoPisCofins)
                .HasColumnName("modocalculodepreciacaopiscofins");

            Property(t => t.filtrarAdiantamentoPorMotorista)
                .HasColumnName("filtraradiantamentopormotorista")
                .IsRequired();

            Property(t => t.dtInicioFiltrarComposicao)
                .HasColumnName("dtiniciofiltrarcomposicao");

            // The properties tRuncarImpostoPis and tRuncarImpostoCofins map to truncarimpostopis
            // and truncarimpostocofins and are optional. No truncation or rounding is applied in
            // this mapping.
            Property(t => t.tRuncarImpostoPis)
                .HasColumnName("truncarimpostopis");

            Property(t => t.tRuncarImpostoCofins)
                .HasColumnName("truncarimpostocofins");

            Property(t => t.condicaoPagamentoUtilizarColetaVinculada)
                .HasColumnName("condicaopagamentoutilizarcoletavinculada")
                .IsRequired();

            Property(t => t.condicaoPagamentoUtilizarCotacaoVinculada)
                .HasColumnName("condicaopagamentoutilizarcotacaovinculada")
                .IsRequired();

            Property(t => t.formaimputAcaoDadosIdentificacaoDocumento)
                .HasColumnName("formaimputacaodadosidentificacaodocumento")
                .IsRequired();

            Property(t => t.permitirSistemaAlterarTipoCargaComplementarFrete)
                .HasColumnName("permitirsistemaalterartipocargacomplementarfrete")
                .IsRequired();

            Property(t => t.validarValoresComXml)
                .HasColumnName("validarvalorescomxml")
                .IsRequired();

            Property(t => t.obrigatorioVincularNotaSimplificada)
                .HasColumnName("obrigatoriovincularnotasimplificada")
                .IsRequired();

            Property(t => t.validarValoresComContratoParceria)
                .HasColumnName("validarvalorescomcontratoparceria")
                .IsRequired();

            Property(t => t.validarValoresDocumentosVinculados)
                .HasColumnName("validarvaloresdocumentosvinculados")
                .IsRequired();

            Property(t => t.processarmacroChegadaManifesto)
                .HasColumnName("processarmacrochegadamanifesto");

            Property(t => t.adicionarAcertoFinanceiro)
                .HasColumnName("adicionaracertofinanceiro");

            // The motivoOcorrenciaBo* properties here and below have no _id suffix and are
            // optional. The later motivoOcorrenciaBoCarregamentoColeta_id does have one, but it is
            // still a plain column with no relationship configured.
            Property(t => t.ocorrenciaPadraoGerarBoConferenciasObra)
                .HasColumnName("ocorrenciapadraogerarboconferenciasobra");

            Property(t => t.motivoOcorrenciaBoCarregamentoEntrega)
                .HasColumnName("motivoocorrenciabocarregamentoentrega");

            Property(t => t.motivoOcorrenciaBoDescargaTransferencia)
                .HasColumnName("motivoocorrenciabodescargatransferencia");

            Property(t => t.motivoOcorrenciaBoCarregamentoTransferencia)
                .HasColumnName("motivoocorrenciabocarregamentotransferencia");

            Property(t => t.motivoOcorrenciaBoDescargaColeta)
                .HasColumnName("motivoocorrenciabodescargacoleta");

            Property(t => t.motivoOcorrenciaBoDescargaColetasObra)
                .HasColumnName("motivoocorrenciabodescargacoletasobra");

            Property(t => t.motivoOcorrenciaBoDescargaTransferenciasObra)
                .HasColumnName("motivoocorrenciabodescargatransferenciasobra");

            // The property permitirrEManifestarDocumentos maps to permitirremanifestardocumentos
            // and is required. The four later permitirrEManifestarManifesto* flags follow the same
            // spelling into their columns.
            Property(t => t.permitirrEManifestarDocumentos)
                .HasColumnName("permitirremanifestardocumentos")
                .IsRequired();

            Property(t => t.permitirAlterarComposicaoDocumentoPossuirMdfe)
                .HasColumnName("permitiralterarcomposicaodocumentopossuirmdfe");

            Property(t => t.utilizarAdiantamentoClienteParaAbatimento)
                .HasColumnName("utilizaradiantamentoclienteparaabatimento")
                .IsRequired();

            Property(t => t.estadoPadrao)
                .HasColumnName("estadopadrao")
                .IsRequired();

            Property(t => t.valorUtilizarEdiCtf)
                .HasColumnName("valorutilizaredictf")
                .IsRequired();

            Property(t => t.regraGerarColetaAutomatica)
                .HasColumnName("regragerarcoletaautomatica")
                .IsRequired();

            Property(t => t.importarVeiculo)
                .HasColumnName("importarveiculo")
                .IsRequired();

            Property(t => t.enviarDocumentosColetor)
                .HasColumnName("enviardocumentoscoletor")
                .IsRequired();

            Property(t => t.carregarTrajetosGestaoTransferenciaCrossdocking)
                .HasColumnName("carregartrajetosgestaotransferenciacrossdocking");

            Property(t => t.filtrarFilialUnidadereImpressaoEtiquetas)
                .HasColumnName("filtrarfilialunidadereimpressaoetiquetas")
                .IsRequired();

            Property(t => t.descargaColetasemVeiculoGerarNotaXml)
                .HasColumnName("descargacoletasemveiculogerarnotaxml")
                .IsRequired();

            Property(t => t.descargaColetasemVeiculoEnviarEtiquetasLocalUtilizacao)
                .HasColumnName("descargacoletasemveiculoenviaretiquetaslocalutilizacao")
                .IsRequired();

            Property(t => t.calculoCustoAgregados)
                .HasColumnName("calculocustoagregados");

            Property(t => t.calculoCustoDeViagem)
                .HasColumnName("calculocustodeviagem")
                .IsRequired();

            Property(t => t.motivoOcorrenciaBoCarregamentoColeta_id)
                .HasColumnName("motivoocorrenciabocarregamentocoleta");

            Property(t => t.importarItensdoXml)
                .HasColumnName("importaritensdoxml")
                .IsRequired();

            Property(t => t.prazoEntregaUtilizarCotacaoVinculada)
                .HasColumnName("prazoentregautilizarcotacaovinculada")
                .IsRequired();

            Property(t => t.importarQuantidadeVolumes)
                .HasColumnName("importarquantidadevolumes");

            Property(t => t.validarRemetenteXml)
                .HasColumnName("validarremetentexml")
                .IsRequired();

            Property(t => t.vincularManifestoMotoristaDiferente)
                .HasColumnName("vincularmanifestomotoristadiferente")
                .IsRequired();

            // The property codigoUsuario is an optional plain column. It is not part of the key
            // and not linked to any entity in this configuration.
            Property(t => t.codigoUsuario)
                .HasColumnName("codigousuario");

            Property(t => t.adicionarCentroDeCustodoVeiculoParaAcertoDeViagem)
                .HasColumnName("adicionarcentrodecustodoveiculoparaacertodeviagem")
                .IsRequired();

            Property(t => t.obrigatorioCentroCustooc)
                .HasColumnName("obrigatoriocentrocustooc")
                .IsRequired();

            Property(t => t.jogarSaldoComPostoContaApagar)
                .HasColumnName("jogarsaldocompostocontaapagar")
                .IsRequired();

            Property(t => t.controlarEstoqueProdutosViaTransferenciaPneus)
                .HasColumnName("controlarestoqueprodutosviatransferenciapneus")
                .IsRequired();

            Property(t => t.processarmacroDeEnvioDeEmailaoEmitirManifesto)
                .HasColumnName("processarmacrodeenviodeemailaoemitirmanifesto");

            Property(t => t.bloquearTrocaDestinoAposDataChegada)
                .HasColumnName("bloqueartrocadestinoaposdatachegada")
                .IsRequired();

            Property(t => t.utilizarViagemVeiculoProprio)
                .HasColumnName("utilizarviagemveiculoproprio")
                .IsRequired();

            Property(t => t.utilizarViagemVeiculoAgregado)
                .HasColumnName("utilizarviagemveiculoagregado")
                .IsRequired();

            Property(t => t.utilizarViagemVeiculoTerceiro)
                .HasColumnName("utilizarviagemveiculoterceiro")
                .IsRequired();

            Property(t => t.ocorrenciaPadraoCancelamentoManifesto)
                .HasColumnName("ocorrenciapadraocancelamentomanifesto");

            Property(t => t.processarOcorrenciaDeEnvioDeEmailaoCancelarManifesto)
                .HasColumnName("processarocorrenciadeenviodeemailaocancelarmanifesto")
                .IsRequired();

            Property(t => t.utilizarOperacao)
                .HasColumnName("utilizaroperacao")
                .IsRequired();

            // The trio reduzido34, historico34 and centroCusto34 again extends each family by one.
            // These columns are optional like the rest of their families.
            Property(t => t.reduzido34)
                .HasColumnName("reduzido34");

            Property(t => t.historico34)
                .HasColumnName("historico34");

            Property(t => t.centroCusto34)
                .HasColumnName("centrocusto34");

            Property(t => t.icmsCompoeBaseCalculoPis)
                .HasColumnName("icmscompoebasecalculopis")
                .IsRequired();

            Property(t => t.icmsCompoeBaseCalculoCofins)
                .HasColumnName("icmscompoebasecalculocofins")
                .IsRequired();

            Property(t => t.acertoFinanceiroComSemPef)
                .HasColumnName("acertofinanceirocomsempef")
                .IsRequired();

            Property(t => t.importarPesonoPesoBruto)
                .HasColumnName("importarpesonopesobruto");

            Property(t => t.preponDeranteUtilizarNaturezaMercadoriaXml)
                .HasColumnName("preponderanteutilizarnaturezamercadoriaxml");

            Property(t => t.enviarValorPefin)
                .HasColumnName("enviarvalorpefin")
                .IsRequired();

            Property(t => t.permiteVincularEtiquetaNotaUtilizada)
                .HasColumnName("permitevincularetiquetanotautilizada")
                .IsRequired();

            Property(t => t.filtrarConhecimentoViaXml)
                .HasColumnName("filtrarconhecimentoviaxml")
                .IsRequired();

            Property(t => t.ocorrenciaPadraoSemDocumento)
                .HasColumnName("ocorrenciapadraosemdocumento");

            Property(t => t.motivoPadraoSemDocumento)
                .HasColumnName("motivopadraosemdocumento");

            Property(t => t.lancarLiquidoTitulo)
                .HasColumnName("lancarliquidotitulo");

            Property(t => t.detalharImpostodoAfretamentonoCusto)
                .HasColumnName("detalharimpostodoafretamentonocusto")
                .IsRequired();

            Property(t => t.permitirrEManifestarManifestoTransferencia)
                .HasColumnName("permitirremanifestarmanifestotransferencia")
                .IsRequired();

            Property(t => t.permitirrEManifestarManifestoColetaEDistribuicao)
                .HasColumnName("permitirremanifestarmanifestocoletaedistribuicao")
                .IsRequired();

            Property(t => t.permitirrEManifestarManifestoCarregamento)
                .HasColumnName("permitirremanifestarmanifestocarregamento")
                .IsRequired();

            Property(t => t.permitirrEManifestarManifestoVazio)
                .HasColumnName("permitirremanifestarmanifestovazio")
                .IsRequired();

            Property(t => t.vincularItemColetaItemNfColeta)
                .HasColumnName("vincularitemcoletaitemnfcoleta")
                .IsRequired();

            Property(t => t.descontarValorObservacaoIcmsComissaoMotorista)
                .HasColumnName("descontarvalorobservacaoicmscomissaomotorista")
                .IsRequired();

            Property(t => t.utilizarCentroCustoCreditoMotorista)
                .HasColumnName("utilizarcentrocustocreditomotorista")
                .IsRequired();

            // The properties reduzido35 to reduzido37, historico35 to historico37 and
            // centroCusto35 to centroCusto37 are mapped in interleaved trios. Call order is
            // irrelevant to EF, so only the names tie each number to its column.
            Property(t => t.reduzido35)
                .HasColumnName("reduzido35");

            Property(t => t.historico35)
                .HasColumnName("historico35");

            Property(t => t.centroCusto35)
                .HasColumnName("centrocusto35");

            Property(t => t.reduzido36)
                .HasColumnName("reduzido36");

            Property(t => t.historico36)
                .HasColumnName("historico36");

            Property(t => t.centroCusto36)
                .HasColumnName("centrocusto36");

            Property(t => t.reduzido37)
                .HasColumnName("reduzido37");

            Property(t => t.historico37)
                .HasColumnName("historico37");

            Property(t => t.centroCusto37)
                .HasColumnName("centrocusto37");

            Property(t => t.realizarControlePneuProprio)
                .HasColumnName("realizarcontrolepneuproprio")
                .IsRequired();

            Property(t => t.documentoEletronicoEventoInclusaoMotorista)
                .HasColumnName("documentoeletronicoeventoinclusaomotorista");

            Property(t => t.enviarPlacaCarretaPef)
                .HasColumnName("enviarplacacarretapef")
                .IsRequired();

            Property(t => t.zerarValoresSeguroSubContratacao)
                .HasColumnName("zerarvaloressegurosubcontratacao")
                .IsRequired();

            Property(t => t.atualizarEnderecoClienteViaXml)
                .HasColumnName("atualizarenderecoclienteviaxml")
                .IsRequired();

            // The property importarItensXmlDocumentoEletronicoItem maps to
            // importaritensxmldocumentoeletronico_item. The column's underscore has no counterpart
            // in the property, so the name must stay spelled out here.
            Property(t => t.importarItensXmlDocumentoEletronicoItem)
                .HasColumnName("importaritensxmldocumentoeletronico_item")
                .IsRequired();

            Property(t => t.permitirIncluIrManualmenteRemanifesto)
                .HasColumnName("permitirincluirmanualmenteremanifesto")
                .IsRequired();

            // The property buscarTipoCargaeTipoFreteColetaQuandoExiStIramBos maps to
            // buscartipocargaetipofretecoletaquandoexistirambos and is optional. Its scattered
            // capitals fold into that single lower-case word.
            Property(t => t.buscarTipoCargaeTipoFreteColetaQuandoExiStIramBos)
                .HasColumnName("buscartipocargaetipofretecoletaquandoexistirambos");

            Property(t => t.alterarOrdemAbastecimentoVinculada)
                .HasColumnName("alterarordemabastecimentovinculada")
                .IsRequired();

            Property(t => t.gerarParcelasQuandoFilialEmissoraforPagadorFrete)
                .HasColumnName("gerarparcelasquandofilialemissoraforpagadorfrete");

            Property(t => t.filtrarFilialUnidade)
                .HasColumnName("filtrarfilialunidade")
                .IsRequired();

            Property(t => t.importarM3Xml)
                .HasColumnName("importarm3xml")
                .IsRequired();

            // The property valorConversaoM3 is optional and is stored beside the required
            // importarM3Xml flag above. No conversion is applied in this mapping.
            Property(t => t.valorConversaoM3)
                .HasColumnName("valorconversaom3");

            Property(t => t.utilizarDescontoContrato)
                .HasColumnName("utilizardescontocontrato");

            Property(t => t.tipoCustoContrato_id)
                .HasColumnName("tipocustocontrato");

            Property(t => t.utilizarRemuneracaoTabelaFrete)
                .HasColumnName("utilizarremuneracaotabelafrete")
                .IsRequired();

            // The property complementoTipoPadrao is optional, while complementoTipoObrigatorio
            // below is required. The default can be empty even when the obligation flag is set.
            Property(t => t.complementoTipoPadrao)
                .HasColumnName("complementotipopadrao");

            Property(t => t.complementoTipoObrigatorio)
                .HasColumnName("complementotipoobrigatorio")
                .IsRequired();

            Property(t => t.utilizarDepositoNaoIdentificadoParaAbatimento)
                .HasColumnName("utilizardepositonaoidentificadoparaabatimento");

            Property(t => t.buscarPesoCalculocubagEmItemNota)
                .HasColumnName("buscarpesocalculocubagemitemnota")
                .IsRequired();

            // The property encerrarPefaoPagarSaldo maps to encerrarpefaopagarsaldo and is the last
            // scalar mapping. The relationship section below follows, starting with the required
            // link to empresa through the composite foreign key (grupo, empresa_id), which must
            // list its parts in the same order as empresa's key.
            Property(t => t.encerrarPefaoPagarSaldo)
                .HasColumnName("encerrarpefaopagarsaldo");

            //RELATIONSHIP
            HasRequired(t => t.empresa)
                .WithMany(d => d.empresaParametro_empresa)
                .HasForeignKey(d => new { d.grupo, d.empresa_id });

            // The padraoEdiProcessar relationship is required and uses (grupo, empresa_id,
            // padraoEdiProcessar_id) as its foreign key. grupo and empresa_id are also key parts,
            // so a row can only reference a padraoEdiProcessar of its own grupo and empresa: the
            // row (1, 2, 3) with padraoEdiProcessar_id 5 points at the padraoEdiProcessar keyed
            // (1, 2, 5). The matching collection on the principal is
            // empresaParametro_padraoEdiProcessar.
            HasRequired(t => t.padraoEdiProcessar)
                .WithMany(d => d.empresaParametro_padraoEdiProcessar)
                .HasForeignKey(d => new { d.grupo, d.empresa_id, d.padraoEdiProcessar_id });

            // The tipoDocumento relationship is required and uses only tipoDocumento_id, so
            // tipoDocumento's key is a single column. Because that property is also the last key
            // part, changing a row's tipoDocumento means changing its identity, which EF rejects
            // on a tracked entity. Each tipoDocumento exposes its rows through
            // empresaParametro_tipoDocumento.
            HasRequired(t => t.tipoDocumento)
                .WithMany(d => d.empresaParametro_tipoDocumento)
                .HasForeignKey(d => d.tipoDocumento_id);

        }

    }
}
