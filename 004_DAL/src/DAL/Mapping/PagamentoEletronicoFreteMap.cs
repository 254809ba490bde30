/*
 * Configures Entity Framework's code-first mapping of the PagamentoEletronicoFrete entity onto the
 * pagamentoeletronicofrete table in the public schema. The constructor first sets a three-part
 * key. It then maps each property to a lowercase column, adding required and maximum-length
 * constraints. Finally it wires four navigation properties to their foreign key properties. The
 * primary key and one foreign key overlap: grupo and empresa belong to both the primary key and
 * the composite foreign key for unidade, so one stored value serves both.
 */
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;

namespace DAL.Mapping
{
    public class PagamentoEletronicoFreteMap : EntityTypeConfiguration<PagamentoEletronicoFrete>, IMapping
    {
        public PagamentoEletronicoFreteMap()
        {
            // Primary Key 
            HasKey(t => new { t.grupo, t.empresa, t.sequencia});

            // Table & Column Mappings
            ToTable("pagamentoeletronicofrete", "public");
            // With DatabaseGeneratedOption.None on grupo, empresa and sequencia, EF expects no
            // database-generated value, so callers must assign all three before inserting. The
            // triple must be unique, and two tracked entities with the same triple clash in one
            // context.
            Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            // filial and unidade_id are required and, together with grupo and empresa, form the
            // foreign key to unidade configured below.
            Property(t => t.filial).HasColumnName("filial").IsRequired();
            // The property unidade_id maps to the column unidade, while the name unidade on the
            // entity belongs to the navigation property used in the relationship below.
            Property(t => t.unidade_id).HasColumnName("unidade").IsRequired();
            // HasMaxLength declares the size of a string column in the model, here 20 characters
            // for numeroCiot; the other lengths below follow the same pattern.
            Property(t => t.numeroCiot).HasColumnName("numerociot").HasMaxLength(20);
            Property(t => t.dtEmissao).HasColumnName("dtemissao");
            Property(t => t.dtinc).HasColumnName("dtinc");
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.codigoUsuario).HasColumnName("codigousuario");
            Property(t => t.semaforo).HasColumnName("semaforo");
            Property(t => t.usuarioEmissor).HasColumnName("usuarioemissor");
            Property(t => t.situacaoInterno).HasColumnName("situacaointerno").IsRequired();
            Property(t => t.cnpjCpfCodigoAdministradoraPef).HasColumnName("cnpjcpfcodigoadministradorapef").HasMaxLength(20);
            Property(t => t.vinculoAdministradoraPef_id).HasColumnName("vinculoadministradorapef");
            Property(t => t.tipoFrotaVeiculo).HasColumnName("tipofrotaveiculo").IsRequired();
            Property(t => t.dtCancelamento).HasColumnName("dtcancelamento");
            Property(t => t.situacaoAdministradora).HasColumnName("situacaoadministradora").HasMaxLength(25);
            Property(t => t.numeroProtocoloAbertura).HasColumnName("numeroprotocoloabertura");
            Property(t => t.motivoCancelamento).HasColumnName("motivocancelamento").HasMaxLength(500);
            Property(t => t.idViagemAdministradora).HasColumnName("idviagemadministradora");
            Property(t => t.situacao).HasColumnName("situacao").IsRequired();
            Property(t => t.valorFReteReferencia).HasColumnName("valorfretereferencia");
            Property(t => t.formaPagamento).HasColumnName("formapagamento");
            Property(t => t.tipoContaDepositoFrete).HasColumnName("tipocontadepositofrete").IsRequired();
            Property(t => t.bancoDepositoFrete).HasColumnName("bancodepositofrete");
            Property(t => t.agenciaDepositoFrete).HasColumnName("agenciadepositofrete").HasMaxLength(7);
            Property(t => t.contaDepositoFrete).HasColumnName("contadepositofrete").HasMaxLength(15);
            Property(t => t.numeroCartao).HasColumnName("numerocartao").HasMaxLength(16);
            // dttrasmIssao and dtTransmissao, mapped further down, are different properties on
            // different columns, dttrasmissao and dttransmissao, so renaming either must keep its
            // own column name.
            Property(t => t.dttrasmIssao).HasColumnName("dttrasmissao");
            Property(t => t.observacaoMovimentacao).HasColumnName("observacaomovimentacao");
            Property(t => t.numeroProtocoloEncerramento).HasColumnName("numeroprotocoloencerramento");
            Property(t => t.numeroProtocoloCancelamento).HasColumnName("numeroprotocolocancelamento");
            Property(t => t.formaPagamentoSaldo).HasColumnName("formapagamentosaldo");
            Property(t => t.bancoDepositoFreteSaldo).HasColumnName("bancodepositofretesaldo");
            Property(t => t.agenciaDepositoFreteSaldo).HasColumnName("agenciadepositofretesaldo").HasMaxLength(7);
            Property(t => t.contaDepositoFreteSaldo).HasColumnName("contadepositofretesaldo").HasMaxLength(15);
            Property(t => t.tipoContaDepositoFreteSaldo).HasColumnName("tipocontadepositofretesaldo").IsRequired();
            Property(t => t.numeroCartaoSaldo).HasColumnName("numerocartaosaldo").HasMaxLength(16);
            Property(t => t.administradoraPef_id).HasColumnName("administradorapef");
            // These three _id properties have a maximum length of five, and no relationship for
            // them is configured in this class.
            Property(t => t.tipoFavorecidoAdiantamento_id).HasColumnName("tipofavorecidoadiantamento").HasMaxLength(5);
            Property(t => t.tipoFavorecidoSaldo_id).HasColumnName("tipofavorecidosaldo").HasMaxLength(5);
            Property(t => t.tipoFavorecidoValePedagio_id).HasColumnName("tipofavorecidovalepedagio").HasMaxLength(5);
            Property(t => t.dtGeracaoCiot).HasColumnName("dtgeracaociot");
            Property(t => t.veiculo).HasColumnName("veiculo").HasMaxLength(7);
            Property(t => t.cnpjCpfCodigoFavorecido).HasColumnName("cnpjcpfcodigofavorecido").HasMaxLength(20);
            // Both favorecido foreign keys, for adiantamento and saldo, are IsRequired, matching
            // the HasRequired relationships below, so each row must reference an existing related
            // entity in both roles.
            Property(t => t.cnpjCpfCodigoFavorecidoAdiantamento_id).HasColumnName("cnpjcpfcodigofavorecidoadiantamento").IsRequired().HasMaxLength(20);
            Property(t => t.cnpjCpfCodigoFavorecidoSaldo_id).HasColumnName("cnpjcpfcodigofavorecidosaldo").IsRequired().HasMaxLength(20);
            Property(t => t.solucaoValePedagio).HasColumnName("solucaovalepedagio").HasMaxLength(5);
            Property(t => t.numeroCartaoValePedagio).HasColumnName("numerocartaovalepedagio").HasMaxLength(16);
            // The ValePedagio favorecido key has no IsRequired, matching HasOptional below, so it
            // may be null when there is no such favorecido.
            Property(t => t.cnpjCpfCodigoFavorecidoValePedagio_id).HasColumnName("cnpjcpfcodigofavorecidovalepedagio").HasMaxLength(20);
            Property(t => t.ambienteIntegracao).HasColumnName("ambienteintegracao");
            Property(t => t.integracao).HasColumnName("integracao").IsRequired();
            Property(t => t.dtEncerramento).HasColumnName("dtencerramento");
            Property(t => t.dtTransmissao).HasColumnName("dttransmissao");
            Property(t => t.valorTotalTarifaSaque).HasColumnName("valortotaltarifasaque");
            Property(t => t.valorTotalTarifaTransferencia).HasColumnName("valortotaltarifatransferencia");
            Property(t => t.qtDtransAcaoTarifaSaque).HasColumnName("qtdtransacaotarifasaque");
            Property(t => t.qtDtransAcaoTarifaTransferencia).HasColumnName("qtdtransacaotarifatransferencia");
            Property(t => t.valorTarifaSaque).HasColumnName("valortarifasaque");
            Property(t => t.valorTarifaTransferencia).HasColumnName("valortarifatransferencia");
            Property(t => t.viagem).HasColumnName("viagem").IsRequired();
            Property(t => t.dtVencimentoCiot).HasColumnName("dtvencimentociot");
            Property(t => t.liberarParcela).HasColumnName("liberarparcela");
            Property(t => t.tipoInclusao).HasColumnName("tipoinclusao").IsRequired();
            Property(t => t.encerrarAutomaticamente).HasColumnName("encerrarautomaticamente").IsRequired();

            // Relationships
            HasRequired(t => t.cnpjCpfCodigoFavorecidoAdiantamento)
                .WithMany(d => d.pagamentoEletronicoFrete_cnpjCpfCodigoFavorecidoAdiantamento)
                .HasForeignKey(d => d.cnpjCpfCodigoFavorecidoAdiantamento_id);

            // Each favorecido relationship names its own inverse collection in WithMany, so EF
            // keeps the adiantamento, saldo and ValePedagio links apart on the related side.
            HasRequired(t => t.cnpjCpfCodigoFavorecidoSaldo)
                .WithMany(d => d.pagamentoEletronicoFrete_cnpjCpfCodigoFavorecidoSaldo)
                .HasForeignKey(d => d.cnpjCpfCodigoFavorecidoSaldo_id);

            // A null cnpjCpfCodigoFavorecidoValePedagio_id leaves this navigation empty instead of
            // failing the required check applied to the other two favorecido keys.
            HasOptional(t => t.cnpjCpfCodigoFavorecidoValePedagio)
                .WithMany(d => d.pagamentoEletronicoFrete_cnpjCpfCodigoFavorecidoValePedagio)
                .HasForeignKey(d => d.cnpjCpfCodigoFavorecidoValePedagio_id);

            // The composite foreign key lists grupo, empresa, filial and unidade_id in that order,
            // and EF pairs them with the unidade key by position, so reordering them would
            // mismatch columns. Reusing grupo and empresa from the primary key means the
            // referenced unidade always shares this row's grupo and empresa.
            HasRequired(t => t.unidade)
                .WithMany(d => d.pagamentoEletronicoFrete_unidade)
                .HasForeignKey(d => new {d.grupo, d.empresa, d.filial, d.unidade_id});
        }
    }
}
