/*
 * Maps PreNotaFiscalSimplesErro to the pre_notafiscalsimples_erro table in schema public. idNota,
 * tipo, tipoImportacao and dtinc are non-nullable, and mensagem may be null.
 */
using Model;

using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Mapping
{
    public class PreNotaFiscalSimplesErroMap : EntityTypeConfiguration<PreNotaFiscalSimplesErro>, IMapping
    {
        public PreNotaFiscalSimplesErroMap()
        {
            this.HasKey(t => t.id);
            this.ToTable("pre_notafiscalsimples_erro", "public");
            // idNota is mapped here only as a required plain column. This map declares no
            // relationship for it, so the mapping enforces no link to a parent row.
            this.Property(t => t.idNota).HasColumnName("idnota").IsRequired();
            this.Property(t => t.tipo).HasColumnName("tipo").IsRequired();
            this.Property(t => t.mensagem).HasColumnName("mensagem");
            this.Property(t => t.tipoImportacao).HasColumnName("tipoimportacao").IsRequired();
            // Generation is off, so code must assign a unique id before saving.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();

        }
    }
}
