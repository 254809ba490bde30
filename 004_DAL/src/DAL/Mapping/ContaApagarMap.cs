/*
 * Maps the ContaApagar entity onto the contaapagar table in the public schema using the Entity
 * Framework 6 fluent API, so EF knows the key, column names, length and required constraints, and
 * two relationships. The whole mapping is declared in one constructor, and nothing else in the
 * class holds state. EF applies it when it builds the model. That only happens if an instance of
 * this configuration is added to the model builder's configurations. Each property is named
 * explicitly, so the properties and columns can keep different spellings, such as mixed case in
 * code and lowercase in the table.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;

namespace DAL.Mapping
{
    /// <summary>
    /// Derives from EntityTypeConfiguration so every call below configures ContaApagar. It also
    /// implements IMapping, which is declared elsewhere in DAL.Mapping.Base.
    /// </summary>
    public class ContaApagarMap : EntityTypeConfiguration<ContaApagar>, IMapping
    {
        /// <summary>
        /// The key, the column mappings and the relationships are all set while the object is
        /// constructed, so the configuration is complete once the constructor returns. Renaming a
        /// column here changes the SQL that EF generates, but it does not change the existing
        /// table.
        /// </summary>
        public ContaApagarMap()
        {
            // Primary Key
            this.HasKey(t => new
            {
                t.grupo,
                t.empresa,
                t.filial,
                t.unidade_id,
                t.sequencia
            });

            // Table & Column Mappings
            this.ToTable("contaapagar","public");
            // All five key columns use DatabaseGeneratedOption.None, so EF sends whatever values
            // the entity holds and expects no value back from the database. Callers must therefore
            // fill grupo, empresa, filial, unidade_id and sequencia before adding a row. For
            // example, rows with 1,1,1,1,5 and 1,1,1,1,6 are distinct, but a second entity with
            // 1,1,1,1,5 in the same context collides on the key.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.filial).HasColumnName("filial").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // The property unidade_id maps to the column "unidade", without the suffix. The same
            // pattern applies below to reduzido_id, moeda_id, veiculo_id, proprietario_id and the
            // other _id properties, so column names cannot be inferred from property names.
            this.Property(t => t.unidade_id).HasColumnName("unidade").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // Without the HasColumnName calls, EF would use the property name as written, for
            // example tipoDocumentoOrigem. The explicit lowercase names keep the generated SQL
            // matching the table's columns.
            this.Property(t => t.tipoDocumentoOrigem).HasColumnName("tipodocumentoorigem");
            this.Property(t => t.grupoDocumentoOrigem).HasColumnName("grupodocumentoorigem");
            this.Property(t => t.empresaDocumentoOrigem).HasColumnName("empresadocumentoorigem");
            this.Property(t => t.filialDocumentoOrigem).HasColumnName("filialdocumentoorigem");
            this.Property(t => t.unidadeDocumentoOrigem).HasColumnName("unidadedocumentoorigem");
            // HasMaxLength(20) limits this string to 20 characters. With EF validation on, a
            // longer value makes SaveChanges fail before any SQL is sent. The same limit is used
            // for the other cnpjCpfCodigo properties.
            this.Property(t => t.cnpjCpfCodigoDocumentoOrigem).HasColumnName("cnpjcpfcodigodocumentoorigem").HasMaxLength(20);
            this.Property(t => t.dtEmissaoDocumentoOrigem).HasColumnName("dtemissaodocumentoorigem");
            this.Property(t => t.diferenciadorNumeroDocumentoOrigem).HasColumnName("diferenciadornumerodocumentoorigem");
            this.Property(t => t.serieDocumentoOrigem).HasColumnName("seriedocumentoorigem");
            this.Property(t => t.numeroSequenciaDocumentoOrigem).HasColumnName("numerosequenciadocumentoorigem");
            this.Property(t => t.numeroParcela).HasColumnName("numeroparcela");
            // The date properties from here to dTPagamento carry no constraint beyond their column
            // name, so their nullability comes only from the property types on ContaApagar.
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.dtEmissaoTitulo).HasColumnName("dtemissaotitulo");
            this.Property(t => t.dtVencimento).HasColumnName("dtvencimento");
            this.Property(t => t.dtCartorio).HasColumnName("dtcartorio");
            this.Property(t => t.dTProtesto).HasColumnName("dtprotesto");
            this.Property(t => t.dTPrevisaoPagamento).HasColumnName("dtprevisaopagamento");
            this.Property(t => t.dTPagamento).HasColumnName("dtpagamento");
            this.Property(t => t.quantidadeParcela).HasColumnName("quantidadeparcela");
            this.Property(t => t.codigoUsuario).HasColumnName("codigousuario");
            this.Property(t => t.semaforo).HasColumnName("semaforo");
            this.Property(t => t.cnpjCpfCodigo).HasColumnName("cnpjcpfcodigo").HasMaxLength(20);
            this.Property(t => t.numeroTitulo).HasColumnName("numerotitulo").HasMaxLength(20);
            // The ids of related records are mapped as plain columns. Only proprietario and
            // cnpjCpfCodigoAdiantamento are configured as navigation relationships at the end of
            // the constructor.
            this.Property(t => t.reduzido_id).HasColumnName("reduzido");
            this.Property(t => t.moeda_id).HasColumnName("moeda");
            this.Property(t => t.valorTituloMoeda).HasColumnName("valortitulomoeda");
            this.Property(t => t.valorTitulo).HasColumnName("valortitulo");
            this.Property(t => t.valorMulta).HasColumnName("valormulta");
            this.Property(t => t.valorJuro).HasColumnName("valorjuro");
            this.Property(t => t.valorDesconto).HasColumnName("valordesconto");
            this.Property(t => t.valorDespesaCartorio).HasColumnName("valordespesacartorio");
            this.Property(t => t.valorDespesaProtesto).HasColumnName("valordespesaprotesto");
            this.Property(t => t.valorPago).HasColumnName("valorpago");
            this.Property(t => t.observacao).HasColumnName("observacao");
            // The veiculo column holds at most 7 characters. No relationship is configured for
            // veiculo_id, so EF does not enforce that the value matches any other table.
            this.Property(t => t.veiculo_id).HasColumnName("veiculo").HasMaxLength(7);
            // proprietario_id is the foreign key of the required proprietario relationship below.
            // An entity is therefore expected to reference an existing proprietario, and the value
            // is limited to 20 characters.
            this.Property(t => t.proprietario_id).HasColumnName("proprietario").HasMaxLength(20);
            this.Property(t => t.composicao).HasColumnName("composicao");
            this.Property(t => t.tipoPagamento).HasColumnName("tipopagamento");
            // The limits of 44 for codigoBarra and 48 for linhaDigitavel are checked only as
            // string lengths. Their content is not checked by this mapping.
            this.Property(t => t.codigoBarra).HasColumnName("codigobarra").HasMaxLength(44);
            this.Property(t => t.linhaDigitavel).HasColumnName("linhadigitavel").HasMaxLength(48);
            this.Property(t => t.valorPendente).HasColumnName("valorpendente");
            this.Property(t => t.tipoDocumentoAcertoViagem).HasColumnName("tipodocumentoacertoviagem");
            this.Property(t => t.filialAcertoViagem).HasColumnName("filialacertoviagem");
            this.Property(t => t.unidadeAcertoViagem).HasColumnName("unidadeacertoviagem");
            this.Property(t => t.diferenciadorNumeroAcertoViagem).HasColumnName("diferenciadornumeroacertoviagem");
            this.Property(t => t.numeroAcertoViagem).HasColumnName("numeroacertoviagem");
            this.Property(t => t.sequenciaReceitaAcertoViagem).HasColumnName("sequenciareceitaacertoviagem");
            this.Property(t => t.empresaAcertoViagem).HasColumnName("empresaacertoviagem");
            // IsRequired makes EF treat this property as required in the model. For a reference
            // type, validation rejects null on save, and the database-first column is expected to
            // be non-nullable. The same applies to every IsRequired property below.
            this.Property(t => t.alterarContabilizacaoManualmente).HasColumnName("alterarcontabilizacaomanualmente").IsRequired();
            this.Property(t => t.usuarioMark).HasColumnName("usuariomark");
            this.Property(t => t.posicaoCnab).HasColumnName("posicaocnab").IsRequired();
            this.Property(t => t.nroRemessa).HasColumnName("nroremessa");
            this.Property(t => t.apropriacao).HasColumnName("apropriacao").IsRequired();
            this.Property(t => t.bancoCredor).HasColumnName("bancocredor");
            this.Property(t => t.agenciaCredor).HasColumnName("agenciacredor").HasMaxLength(7);
            this.Property(t => t.contaCredor).HasColumnName("contacredor").HasMaxLength(15);
            this.Property(t => t.cnpjCpfCodigoCredor).HasColumnName("cnpjcpfcodigocredor").HasMaxLength(20);
            this.Property(t => t.vinculoCredor_id).HasColumnName("vinculocredor");
            this.Property(t => t.formaLancamento).HasColumnName("formalancamento").HasMaxLength(2);
            this.Property(t => t.empresaPagador).HasColumnName("empresapagador");
            this.Property(t => t.bancoPagador).HasColumnName("bancopagador");
            this.Property(t => t.agenciAPagador).HasColumnName("agenciapagador").HasMaxLength(7);
            this.Property(t => t.contAPagador).HasColumnName("contapagador").HasMaxLength(15);
            this.Property(t => t.codigoCedentePagador).HasColumnName("codigocedentepagador").HasMaxLength(17);
            // modalidadePagamentoPagador_id is a string of up to 3 characters, unlike most _id
            // properties here, which have no length limit.
            this.Property(t => t.modalidadePagamentoPagador_id).HasColumnName("modalidadepagamentopagador").HasMaxLength(3);
            this.Property(t => t.usuarioEmissor).HasColumnName("usuarioemissor");
            // tipoTitulo_id is required, unlike most of the other _id properties, so a ContaApagar
            // must always carry a title type value even though no relationship is mapped for it.
            this.Property(t => t.tipoTitulo_id).HasColumnName("tipotitulo").IsRequired();
            // cnpjCpfCodigoAdiantamento_id is the foreign key of the optional relationship
            // configured at the end. Leaving it null means the entity has no associated record.
            this.Property(t => t.cnpjCpfCodigoAdiantamento_id).HasColumnName("cnpjcpfcodigoadiantamento").HasMaxLength(20);
            this.Property(t => t.bloquearPagamento).HasColumnName("bloquearpagamento").IsRequired();
            this.Property(t => t.tipoServico).HasColumnName("tiposervico").HasMaxLength(2);
            this.Property(t => t.usuarioMarkCnab).HasColumnName("usuariomarkcnab");
            this.Property(t => t.numeroRetorno).HasColumnName("numeroretorno");
            this.Property(t => t.tipoDocumento).HasColumnName("tipodocumento");
            this.Property(t => t.reduzidoDebito_id).HasColumnName("reduzidodebito");
            // formaPagamento is required. The other payment fields around it, such as bancoPagador
            // and agenciAPagador, are optional in this mapping.
            this.Property(t => t.formaPagamento).HasColumnName("formapagamento").IsRequired();
            this.Property(t => t.valorRetencaoPagamentoPisCofinsCsll).HasColumnName("valorretencaopagamentopiscofinscsll");
            this.Property(t => t.moedaPagamentoOutraMoeda_id).HasColumnName("moedapagamentooutramoeda");
            this.Property(t => t.dtCambioPagamentoOutraMoeda).HasColumnName("dtcambiopagamentooutramoeda");
            this.Property(t => t.valorCambioPagamentoOutraMoeda).HasColumnName("valorcambiopagamentooutramoeda");
            this.Property(t => t.valorTituloMoedaPagamentoOutraMoeda).HasColumnName("valortitulomoedapagamentooutramoeda");
            this.Property(t => t.descontarFolha).HasColumnName("descontarfolha").IsRequired();
            this.Property(t => t.sequenciaRhCalculo).HasColumnName("sequenciarhcalculo");
            this.Property(t => t.informarManualmenteContrato).HasColumnName("informarmanualmentecontrato").IsRequired();
            this.Property(t => t.tipoComposicao).HasColumnName("tipocomposicao");
            this.Property(t => t.codigoCobranca).HasColumnName("codigocobranca").HasMaxLength(10);
            // The properties for this group are mapped independently. Only sequenciapef_id and
            // vinculoAdministradoraPef_id follow the _id naming, and neither gets a relationship
            // here.
            this.Property(t => t.sequenciapef_id).HasColumnName("sequenciapef");
            this.Property(t => t.cnpjCpfCodigoAdministradoraPef).HasColumnName("cnpjcpfcodigoadministradorapef").HasMaxLength(20);
            this.Property(t => t.vinculoAdministradoraPef_id).HasColumnName("vinculoadministradorapef");
            this.Property(t => t.tipoPef).HasColumnName("tipopef");
            this.Property(t => t.situacaoPefInterno).HasColumnName("situacaopefinterno");
            this.Property(t => t.situacaoPefAdministradora).HasColumnName("situacaopefadministradora");
            this.Property(t => t.utilizarFluxoCaixa).HasColumnName("utilizarfluxocaixa").IsRequired();
            this.Property(t => t.idParcelaPef).HasColumnName("idparcelapef").IsRequired();
            this.Property(t => t.tipo).HasColumnName("tipo").IsRequired();
            this.Property(t => t.tipoFavorecidoPef).HasColumnName("tipofavorecidopef").HasMaxLength(5);
            this.Property(t => t.usuarioMarkPef).HasColumnName("usuariomarkpef");
            // The Moeda variants of the value fields each map to their own column. EF does not
            // keep them consistent with the non-Moeda values, so any conversion must happen before
            // saving.
            this.Property(t => t.valorMultaMoeda).HasColumnName("valormultamoeda");
            this.Property(t => t.valorJuroMoeda).HasColumnName("valorjuromoeda");
            this.Property(t => t.valorDescontoMoeda).HasColumnName("valordescontomoeda");
            this.Property(t => t.valorDespesaCartorioMoeda).HasColumnName("valordespesacartoriomoeda");
            this.Property(t => t.valorDespesaProtestoMoeda).HasColumnName("valordespesaprotestomoeda");
            this.Property(t => t.valorPendenteMoeda).HasColumnName("valorpendentemoeda");
            this.Property(t => t.valorPagoMoeda).HasColumnName("valorpagomoeda");
            // The property and column spellings differ only in case, and both are used as they
            // stand. The value is limited to 40 characters.
            this.Property(t => t.inDentificadorDesfazerPagamento).HasColumnName("indentificadordesfazerpagamento").HasMaxLength(40);
            this.Property(t => t.contabilizacaobacKground).HasColumnName("contabilizacaobackground").IsRequired();
            this.Property(t => t.geraCreditoPisCofins).HasColumnName("geracreditopiscofins");
            this.Property(t => t.naturezaBaseCalculoCredito).HasColumnName("naturezabasecalculocredito").HasMaxLength(2);
            this.Property(t => t.indicadorOrigemCredito).HasColumnName("indicadororigemcredito").HasMaxLength(1);
            // The tax code strings cSTPis and cStCofins are limited to 3 characters each. Their
            // base, rate and amount fields carry no constraint.
            this.Property(t => t.cSTPis).HasColumnName("cstpis").HasMaxLength(3);
            this.Property(t => t.valorBaseCalculoPis).HasColumnName("valorbasecalculopis");
            this.Property(t => t.percAliquotaPis).HasColumnName("percaliquotapis");
            this.Property(t => t.valorPis).HasColumnName("valorpis");
            this.Property(t => t.cStCofins).HasColumnName("cstcofins").HasMaxLength(3);
            this.Property(t => t.valorBaseCalculoCofins).HasColumnName("valorbasecalculocofins");
            this.Property(t => t.percAliquotaCofins).HasColumnName("percaliquotacofins");
            this.Property(t => t.valorCofins).HasColumnName("valorcofins");
            this.Property(t => t.valorTituloPendente).HasColumnName("valortitulopendente");
            this.Property(t => t.valorTituloUtilizado).HasColumnName("valortituloutilizado");
            this.Property(t => t.valorTituloaUtilizar).HasColumnName("valortituloautilizar");
            this.Property(t => t.usuarioMarkAdiantamento).HasColumnName("usuariomarkadiantamento");
            this.Property(t => t.codigoFormaLancamentoInterna).HasColumnName("codigoformalancamentointerna");
            this.Property(t => t.codigodaReceitadotributo).HasColumnName("codigodareceitadotributo").HasMaxLength(6);
            this.Property(t => t.identificadorFgts).HasColumnName("identificadorfgts").HasMaxLength(16);
            this.Property(t => t.lacreconectiVidaDeSocial).HasColumnName("lacreconectividadesocial").HasMaxLength(9);
            this.Property(t => t.digitolagReconectiVidaDeSocial).HasColumnName("digitolagreconectividadesocial").HasMaxLength(2);
            this.Property(t => t.valorReceitabrutaAcumulada).HasColumnName("valorreceitabrutaacumulada");
            this.Property(t => t.percentualSobreReceitabrutaAcumulada).HasColumnName("percentualsobrereceitabrutaacumulada");
            this.Property(t => t.valorSaldoTitulo).HasColumnName("valorsaldotitulo");
            this.Property(t => t.dtLiberacaoPef).HasColumnName("dtliberacaopef");
            // This is the last scalar property mapped. Any property on ContaApagar not listed
            // above, and not ignored elsewhere, falls back to EF's convention of a column named
            // exactly like the property.
            this.Property(t => t.lancarLiquidoTitulo).HasColumnName("lancarliquidotitulo");

            // Relationships
            this.HasRequired(t => t.proprietario)
                .WithMany(t=>t.contaApagar_proprietario)
                .HasForeignKey(d => d.proprietario_id);
            // HasOptional lets cnpjCpfCodigoAdiantamento_id be null. WithMany links it to the
            // contaApagar_cnpjCpfCodigoAdiantamento collection on the principal, and that
            // collection is kept separate from contaApagar_proprietario, so the two relationships
            // on the same principal type do not merge.
            this.HasOptional(t => t.cnpjCpfCodigoAdiantamento)
                .WithMany(t=>t.contaApagar_cnpjCpfCodigoAdiantamento)
                .HasForeignKey(d => d.cnpjCpfCodigoAdiantamento_id);

        }
    }
}
