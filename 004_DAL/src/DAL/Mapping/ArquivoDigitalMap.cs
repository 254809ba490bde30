/*
 * Configures the Entity Framework code-first mapping of ArquivoDigital onto table arquivodigital
 * in schema arquivo, entirely in the constructor, so creating an instance carries the full
 * configuration. Every column name is given explicitly in lowercase, and the link to
 * tipoArquivoDigital uses a three-part foreign key.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class ArquivoDigitalMap : EntityTypeConfiguration<ArquivoDigital>, IMapping
    {
        public ArquivoDigitalMap()
        {
            // primary key
            this.HasKey(t => t.sequencia);

            // table & column mappings
            this.ToTable("arquivodigital", "arquivo");
            // DatabaseGeneratedOption.None makes EF send sequencia in the INSERT exactly as set on
            // the entity, so the caller must assign a unique value before saving.
            this.Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.grupo).HasColumnName("grupo");
            this.Property(t => t.empresa).HasColumnName("empresa");
            // Together with grupo and empresa, this property forms the composite foreign key
            // declared below, and that property order must match the key order of the principal
            // type.
            this.Property(t => t.tipoArquivoDigital_id).HasColumnName("tipoarquivodigital");
            this.Property(t => t.nomeTabela).HasColumnName("nometabela");
            this.Property(t => t.pkTabela).HasColumnName("pktabela");
            this.Property(t => t.nomeArquivo).HasColumnName("nomearquivo").HasMaxLength(254);
            this.Property(t => t.dtArquivo).HasColumnName("dtarquivo");
            this.Property(t => t.arquivo).HasColumnName("arquivo");
            this.Property(t => t.observacao).HasColumnName("observacao");
            this.Property(t => t.padrao).HasColumnName("padrao").IsRequired();
            this.Property(t => t.idarquivobinario).HasColumnName("idarquivobinario");

            // Relationships
            this.HasRequired(t => t.tipoArquivoDigital)
                .WithMany(t => t.arquivoDigital_tipoArquivoDigital)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.tipoArquivoDigital_id });
        }
    }
}
