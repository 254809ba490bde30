/*
 * Tells Entity Framework 6 how ImportacaoEdiQuebra entities map onto the importacaoedi_quebra
 * table in the public schema. Besides the id key and the columns, it ties each row to one required
 * ediTipoRegistro through a four-part foreign key built from grupo, empresa, ediTipo and
 * ediTipoRegistro_id.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;

namespace DAL.Mapping
{
    public class ImportacaoEdiQuebraMap : EntityTypeConfiguration<ImportacaoEdiQuebra>, IMapping
    {
        public ImportacaoEdiQuebraMap()
        {
            // Primary Key
            HasKey(t => t.id);

            // Table & Column Mappings
            ToTable("importacaoedi_quebra", "public");

            // The database does not generate id, so it must be assigned before an insert.
            Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            Property(t => t.grupo)
                .HasColumnName("grupo")
                .IsRequired();

            Property(t => t.empresa)
                .HasColumnName("empresa")
                .IsRequired();

            Property(t => t.ediTipo)
                .HasColumnName("editipo")
                .IsRequired();
            
            // The property is stored in the column editipo_registro and is the last part of the
            // composite foreign key. The four parts must follow the order of the referenced
            // entity's key.
            Property(t => t.ediTipoRegistro_id)
                .HasColumnName("editipo_registro")
                .IsRequired();

            Property(t => t.tabelaNome)
                .HasColumnName("tabelanome")
                .IsRequired();

            Property(t => t.ordem)
                .HasColumnName("ordem")
                .IsRequired();

            // This is stored as a plain required column holding the parent ImportacaoEdi id, and
            // this map declares no navigation for it.
            Property(t => t.idImportacaoEdi_id)
                .HasColumnName("idimportacaoedi")
                .IsRequired();           

            // Relationships
            HasRequired(t => t.ediTipoRegistro)
                .WithMany(d => d.ediTipoRegistroQuebra_ediTipoRegistro)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.ediTipo, d.ediTipoRegistro_id});
        }
    }
}
