/*
 * Maps FilialParametro onto public.filial_parametro, where each row holds the settings stored for
 * one combination of Filial and TipoDocumento. The four-part key combines the Filial key with
 * tipoDocumento_id. Two required relationships tie each row to both of those principals.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;

namespace DAL.Mapping
{
    public class FilialParametroMap : EntityTypeConfiguration<FilialParametro>, IMapping
    {
        public FilialParametroMap()
        {
            // Example: rows (1, 2, 3, 10) and (1, 2, 3, 11) are two settings rows for the same
            // Filial (grupo 1, empresa 2, codigo 3) under different document types. A second (1,
            // 2, 3, 10) would violate the key.
            HasKey(t => new { t.grupo, t.empresa, t.filial_id, t.tipoDocumento_id });
            ToTable("filial_parametro", "public");
            // The database generates no part of the key, so all four values must be set before
            // inserting.
            Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.filial_id).HasColumnName("filial").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.tipoDocumento_id).HasColumnName("tipodocumento").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.dtinc).HasColumnName("dtinc");
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.utilizarObservacao1).HasColumnName("utilizarobservacao1");
            Property(t => t.observacao1).HasColumnName("observacao1");
            Property(t => t.observacao2).HasColumnName("observacao2");
            Property(t => t.jogarObservacaoPadraoAutomatica).HasColumnName("jogarobservacaopadraoautomatica").IsRequired();
            // The two WMS product code columns have different limits: 22 characters for the
            // container code and 20 for the crossdocking code.
            Property(t => t.codigoProdutoWmsContainer).HasColumnName("codigoprodutowmscontainer").HasMaxLength(22);
            Property(t => t.observacaoValorMercadoriaEfeitoSeguro).HasColumnName("observacaovalormercadoriaefeitoseguro");
            Property(t => t.considerarCreditosStApuracao).HasColumnName("considerarcreditosstapuracao").IsRequired();
            Property(t => t.considerarDebitosStApuracao).HasColumnName("considerardebitosstapuracao").IsRequired();
            Property(t => t.observacaoIcms).HasColumnName("observacaoicms");
            Property(t => t.codigoProdutoWmsCrossdocking).HasColumnName("codigoprodutowmscrossdocking").HasMaxLength(20);
            Property(t => t.emitirManifestacaoDestinatario).HasColumnName("emitirmanifestacaodestinatario");
            Property(t => t.quantidadeDocumentosLoTeManifestacaoDestinatario).HasColumnName("quantidadedocumentoslotemanifestacaodestinatario");
            Property(t => t.buscarDocumentos).HasColumnName("buscardocumentos").IsRequired();
            Property(t => t.considerarCreditosdfApuracao).HasColumnName("considerarcreditosdfapuracao").IsRequired();
            Property(t => t.indicadorConsultaNfe).HasColumnName("indicadorconsultanfe").IsRequired();
            Property(t => t.chaveComUnicacaoNfse).HasColumnName("chavecomunicacaonfse");
            Property(t => t.manifestacaoDestinatarioAutomatico).HasColumnName("manifestacaodestinatarioautomatico").IsRequired();

            // Every row must point to an existing TipoDocumento through tipoDocumento_id, which is
            // also the last key part.
            HasRequired(t => t.tipoDocumento)
                .WithMany(d => d.filialParametro_tipoDocumento)
                .HasForeignKey(d => d.tipoDocumento_id);

            // The first three key columns also serve as the foreign key to Filial. They must stay
            // in the order grupo, empresa, filial to line up with FilialMap's key of grupo,
            // empresa_id, codigo; reordering them would pair empresa with the wrong key column.
            HasRequired(t => t.filial)
                .WithMany(d => d.filialParametro_filial)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.filial_id });

        }
    }
}
