/*
 * Maps the NotaFiscalSimples entity to the notafiscalsimples table in schema "public" with Entity
 * Framework's fluent configuration. The constructor does all the work. It declares a six-part
 * composite key whose values the application must supply, then binds each remaining property to
 * its lowercase column. Some string lengths are capped and some columns are marked required. The
 * configuration only takes effect once this class is registered with the model builder, and EF
 * reads it when it builds the model.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using Model;

namespace DAL.Mapping
{
    /// <summary>
    /// Deriving from EntityTypeConfiguration&lt;NotaFiscalSimples&gt; lets an instance be added to
    /// a DbModelBuilder's Configurations, so EF applies these rules to that entity type.
    /// </summary>
    public class NotaFiscalSimplesMap : EntityTypeConfiguration<NotaFiscalSimples>, Base.IMapping
    {
        /// <summary>
        /// Every setting is made here, so creating the object is enough to describe the whole
        /// mapping; nothing else needs to be called afterwards.
        /// </summary>
        public NotaFiscalSimplesMap() 
        {
			// EF identifies a row and a tracked entity only by all six values together, and any
			// two rows may share up to five of them. In EF6 the order of members in this anonymous
			// type is also the key order. Calls such as Find must therefore pass grupo, empresa,
			// filial, unidade_id, diferenciadorSequencia and sequencia in exactly that order.
			HasKey(t => new { t.grupo, t.empresa, t.filial, t.unidade_id, t.diferenciadorSequencia, t.sequencia});
        	// The second argument is the schema, so SQL is issued against public.notafiscalsimples
        	// rather than whatever default schema the connection would use.
        	ToTable("notafiscalsimples", "public");

			 // With DatabaseGeneratedOption.None, EF sends the key values in the INSERT and never
			 // reads them back from the database. The caller must therefore set all six key parts
			 // before saving. A key left at its default value is stored as that value.
			 Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
			 Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
			 Property(t => t.filial).HasColumnName("filial").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
			 // The property name does not match the column here. unidade_id is stored in the
			 // column "unidade", so changing either side alone breaks queries at run time, not at
			 // compile time.
			 Property(t => t.unidade_id).HasColumnName("unidade").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
			 Property(t => t.diferenciadorSequencia).HasColumnName("diferenciadorsequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
			 Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

			 // From here on, the property-to-column pairs are matched only by these strings. A
			 // typo in a column name compiles fine and fails only when EF issues SQL against the
			 // table.
			 Property(t => t.dtEmissao).HasColumnName("dtemissao");
			 Property(t => t.dtEntrada).HasColumnName("dtentrada");
			 Property(t => t.dtinc).HasColumnName("dtinc");
			 Property(t => t.dtAlt).HasColumnName("dtalt");
			 Property(t => t.codigoUsuario).HasColumnName("codigousuario");
			 Property(t => t.semaforo).HasColumnName("semaforo");
			 Property(t => t.tipoDocumento).HasColumnName("tipodocumento");
			 // HasMaxLength(20) caps fornecedor_id at 20 characters. With EF's default validation
			 // on save, a longer value makes SaveChanges fail before any SQL is sent. The same
			 // applies to every other HasMaxLength below.
			 Property(t => t.fornecedor_id).HasColumnName("fornecedor").HasMaxLength(20);
			 Property(t => t.numero).HasColumnName("numero");
			 // veiculo_id is limited to 7 characters. The same cap appears on cAvalo_id and both
			 // equipamentoRefrigeracao ids, but motorista_id and cnpjCpfCodigoVeiculo_id allow 20.
			 Property(t => t.veiculo_id).HasColumnName("veiculo").HasMaxLength(7);
			 Property(t => t.cnpjCpfCodigoVeiculo_id).HasColumnName("cnpjcpfcodigoveiculo").HasMaxLength(20);
			 Property(t => t.empresalocado).HasColumnName("empresalocado");
			 Property(t => t.filialLocado).HasColumnName("filiallocado");
			 Property(t => t.unidadeLocado).HasColumnName("unidadelocado");
			 Property(t => t.tipoFrota).HasColumnName("tipofrota");
			 Property(t => t.motorista_id).HasColumnName("motorista").HasMaxLength(20);
			 Property(t => t.quantidadeTotalCombustivel).HasColumnName("quantidadetotalcombustivel");
			 Property(t => t.mediaConsumoFabrica).HasColumnName("mediaconsumofabrica");
			 Property(t => t.mediaConsumo).HasColumnName("mediaconsumo");
			 Property(t => t.moedaUtilizada_id).HasColumnName("moedautilizada");
			 Property(t => t.valorTotal).HasColumnName("valortotal");
			 Property(t => t.valorDesconto).HasColumnName("valordesconto");
			 Property(t => t.valorApagar).HasColumnName("valorapagar");
			 Property(t => t.condicaoPagamento_id).HasColumnName("condicaopagamento");
			 Property(t => t.alterarParcelasManualmente).HasColumnName("alterarparcelasmanualmente");
			 Property(t => t.valorEntrada).HasColumnName("valorentrada");
			 Property(t => t.diascarencia).HasColumnName("diascarencia");
			 Property(t => t.numeroParcelas).HasColumnName("numeroparcelas");
			 Property(t => t.diasentreParcelas).HasColumnName("diasentreparcelas");
			 Property(t => t.tipoDocumentoAcertoViagem).HasColumnName("tipodocumentoacertoviagem");
			 Property(t => t.empresaAcertoViagem).HasColumnName("empresaacertoviagem");
			 Property(t => t.filialAcertoViagem).HasColumnName("filialacertoviagem");
			 Property(t => t.unidadeAcertoViagem).HasColumnName("unidadeacertoviagem");
			 Property(t => t.diferenciadorNumeroAcertoViagem).HasColumnName("diferenciadornumeroacertoviagem");
			 Property(t => t.numeroAcertoViagem).HasColumnName("numeroacertoviagem");
			 Property(t => t.alterarContabilizacaoManualmente).HasColumnName("alterarcontabilizacaomanualmente");
			 Property(t => t.cAvalo_id).HasColumnName("cavalo").HasMaxLength(7);
			 // IsRequired marks formapagamento as NOT NULL in the model. If the property type can
			 // hold null, a null value fails validation on save; for non-nullable value types it
			 // only documents the column.
			 Property(t => t.formaPagamento).HasColumnName("formapagamento").IsRequired();
			 Property(t => t.marcador).HasColumnName("marcador");
			 Property(t => t.marcadorAnterior).HasColumnName("marcadoranterior");
			 Property(t => t.diferencaMarcador).HasColumnName("diferencamarcador");
			 Property(t => t.custoVeiculo).HasColumnName("custoveiculo").IsRequired();
			 Property(t => t.seraSubStituIdANotaFiscalEntrada).HasColumnName("serasubstituidanotafiscalentrada").IsRequired();
			 Property(t => t.percDescontarComissaoMotorista).HasColumnName("percdescontarcomissaomotorista");
			 Property(t => t.valorDescontarComissaoMotorista).HasColumnName("valordescontarcomissaomotorista");
			 Property(t => t.valorBaseIrrf).HasColumnName("valorbaseirrf");
			 Property(t => t.percAliquotaIrrf).HasColumnName("percaliquotairrf");
			 Property(t => t.valorIrrf).HasColumnName("valorirrf");
			 Property(t => t.valorBaseInss).HasColumnName("valorbaseinss");
			 Property(t => t.percAliquotaInss).HasColumnName("percaliquotainss");
			 Property(t => t.valorInss).HasColumnName("valorinss");
			 Property(t => t.filialproprietaria).HasColumnName("filialproprietaria");
			 Property(t => t.usuarioEmissor).HasColumnName("usuarioemissor");
			 Property(t => t.gerarParcela).HasColumnName("gerarparcela").IsRequired();
			 // The CLR name has unusual casing but maps to the plain lowercase column; only the
			 // string argument decides the column.
			 Property(t => t.quantidadeCombustivelcoNsumIdoRefrigeracao).HasColumnName("quantidadecombustivelconsumidorefrigeracao");
			 Property(t => t.mediaConsumoFabricaRefrigeracao).HasColumnName("mediaconsumofabricarefrigeracao");
			 Property(t => t.mediaConsumoRefrigeracao).HasColumnName("mediaconsumorefrigeracao");
			 Property(t => t.marcadorRefrigeracao).HasColumnName("marcadorrefrigeracao");
			 Property(t => t.marcadorAnteriorRefrigeracao).HasColumnName("marcadoranteriorrefrigeracao");
			 Property(t => t.diferencaMarcadorRefrigeracao).HasColumnName("diferencamarcadorrefrigeracao");
			 Property(t => t.tipoInclusao).HasColumnName("tipoinclusao").IsRequired();
			 Property(t => t.atividadeVeiculo).HasColumnName("atividadeveiculo").HasMaxLength(5);
			 Property(t => t.valorCambioEmissao).HasColumnName("valorcambioemissao");
			 Property(t => t.valorCambioEmissaoInformadoManualmente).HasColumnName("valorcambioemissaoinformadomanualmente");
			 Property(t => t.tipoNotaFiscal).HasColumnName("tiponotafiscal").IsRequired();
			 Property(t => t.usuarioMarkDescontoAfretamento).HasColumnName("usuariomarkdescontoafretamento");
			 Property(t => t.informarEquipamentoRefrigeracaoItem).HasColumnName("informarequipamentorefrigeracaoitem").IsRequired();
			 // These six columns repeat the refrigeration fields above with a "2" suffix, and each
			 // is mapped independently of its first-set counterpart.
			 Property(t => t.quantidadeCombustivelcoNsumIdoRefrigeracao2).HasColumnName("quantidadecombustivelconsumidorefrigeracao2");
			 Property(t => t.mediaConsumoFabricaRefrigeracao2).HasColumnName("mediaconsumofabricarefrigeracao2");
			 Property(t => t.mediaConsumoRefrigeracao2).HasColumnName("mediaconsumorefrigeracao2");
			 Property(t => t.marcadorRefrigeracao2).HasColumnName("marcadorrefrigeracao2");
			 Property(t => t.marcadorAnteriorRefrigeracao2).HasColumnName("marcadoranteriorrefrigeracao2");
			 Property(t => t.diferencaMarcadorRefrigeracao2).HasColumnName("diferencamarcadorrefrigeracao2");
			 Property(t => t.equipamentoRefrigeracao_id).HasColumnName("equipamentorefrigeracao").HasMaxLength(7);
			 Property(t => t.equipamentoRefrigeracao2_id).HasColumnName("equipamentorefrigeracao2").HasMaxLength(7);
			 Property(t => t.empresaOrdemAbastecimento).HasColumnName("empresaordemabastecimento");
			 Property(t => t.filialOrdemAbastecimento).HasColumnName("filialordemabastecimento");
			 Property(t => t.unidadeOrdemAbastecimento).HasColumnName("unidadeordemabastecimento");
			 Property(t => t.diferenciadorNumeroOrdemAbastecimento).HasColumnName("diferenciadornumeroordemabastecimento");
			 // As with the other _id properties, the suffix is dropped in the column name, so
			 // numeroOrdemAbastecimento_id is stored in "numeroordemabastecimento".
			 Property(t => t.numeroOrdemAbastecimento_id).HasColumnName("numeroordemabastecimento");
			 Property(t => t.tipoTitulo_id).HasColumnName("tipotitulo");
			 // formaPagamento1 is a separate required column, "formapagamento1", and is not the
			 // same as formaPagamento mapped earlier.
			 Property(t => t.formaPagamento1).HasColumnName("formapagamento1").IsRequired();
			 Property(t => t.pedagioimPortadoEdi).HasColumnName("pedagioimportadoedi").IsRequired();
			 Property(t => t.grupoNotaFiscalEntrada).HasColumnName("gruponotafiscalentrada");
			 Property(t => t.empresaNotaFiscalEntrada).HasColumnName("empresanotafiscalentrada");
			 Property(t => t.cnpjCpfCodigoNotaFiscalEntrada).HasColumnName("cnpjcpfcodigonotafiscalentrada").HasMaxLength(20);
			 Property(t => t.dtEmissaoNotaFiscalEntrada).HasColumnName("dtemissaonotafiscalentrada");
			 Property(t => t.serieNotaFiscalEntrada).HasColumnName("serienotafiscalentrada");
			 Property(t => t.numeroNotaFiscalEntrada).HasColumnName("numeronotafiscalentrada");
			 Property(t => t.tanquecheio).HasColumnName("tanquecheio").IsRequired();
			 Property(t => t.encerramentoMedia).HasColumnName("encerramentomedia").IsRequired();
			 // aNomesEncerramentoMedia is capped at 6 characters. A 7-character value fails EF
			 // validation on save.
			 Property(t => t.aNomesEncerramentoMedia).HasColumnName("anomesencerramentomedia").HasMaxLength(6);
			 Property(t => t.vincularNotaFiscalEntrada).HasColumnName("vincularnotafiscalentrada").IsRequired();
			 Property(t => t.usuarioMarkNotaFiscalEntrada).HasColumnName("usuariomarknotafiscalentrada");
			 Property(t => t.usuarioLiberacaoValorMaior).HasColumnName("usuarioliberacaovalormaior");
			 Property(t => t.dtLiberacaoValorMaior).HasColumnName("dtliberacaovalormaior");
			 // This is the last mapping. Any entity property not listed in this constructor is
			 // still mapped by EF's default conventions, using its own name as the column name.
			 Property(t => t.contabilizacaobacKground).HasColumnName("contabilizacaobackground").IsRequired();
        }
    }
}
