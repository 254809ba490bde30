/*
 * Configures the Entity Framework 6 mapping of the composition entity to the
 * pagamentoeletronicofrete_composicao table in the public schema. The constructor declares a
 * four-part composite key, maps each property to its lowercase column, and ties each row to a
 * required parent through the first three key parts, so the parent's own key must match grupo,
 * empresa and sequencia.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using Model;

namespace DAL.Mapping
{
    public class PagamentoEletronicoFreteComposicaoMap : EntityTypeConfiguration<PagamentoEletronicoFreteComposicao>, Base.IMapping
    {
        public PagamentoEletronicoFreteComposicaoMap()
        {
            // Primary Key
            this.HasKey(t => new { t.grupo, t.empresa, t.sequencia_id, t.sequenciaComposicao });

            // Table & Column Mappings
            this.ToTable("pagamentoeletronicofrete_composicao", "public");
            // DatabaseGeneratedOption.None makes EF send these key values on insert instead of
            // expecting the database to produce them, so all four must be set before saving.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // The scalar sequencia_id holds the column named sequencia, while the navigation
            // property sequencia is the parent entity used in the relationship.
            this.Property(t => t.sequencia_id).HasColumnName("sequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.sequenciaComposicao).HasColumnName("sequenciacomposicao").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.tipoDocumento).HasColumnName("tipodocumento");
            this.Property(t => t.grupoDocumento).HasColumnName("grupodocumento");
            this.Property(t => t.empresaDocumento).HasColumnName("empresadocumento");
            this.Property(t => t.filialDocumento).HasColumnName("filialdocumento");
            this.Property(t => t.unidadeDocumento).HasColumnName("unidadedocumento");
            this.Property(t => t.diferenciadorNumeroDocumento).HasColumnName("diferenciadornumerodocumento");
            this.Property(t => t.serieDocumento).HasColumnName("seriedocumento");
            this.Property(t => t.numeroDocumento).HasColumnName("numerodocumento");
            // Limits this value to 20 characters in the model.
            this.Property(t => t.cnpjCpfCodigoEmissorDocumento).HasColumnName("cnpjcpfcodigoemissordocumento").HasMaxLength(20);
            this.Property(t => t.dtEmissaoDocumento).HasColumnName("dtemissaodocumento");

            // Relationships
            this.HasRequired(t => t.sequencia)
                .WithMany(d => d.pagamentoEletronicoFreteComposicao_sequencia)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.sequencia_id });
        }
    }
}
