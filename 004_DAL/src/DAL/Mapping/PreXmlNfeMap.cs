/*
 * Maps the PreXmlNfe header onto public.prexmlnfe. The destinatario, remetente, ide and
 * informacoesadicionais maps each declare their own required link back to this entity, so no
 * relationship is configured here.
 */
using Model.ImportacaoModelo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class PreXmlNfeMap : EntityTypeConfiguration<PreXmlNfe>, Base.IMapping
    {
        public PreXmlNfeMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("prexmlnfe", "public");

            this.Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.Property(t => t.codigoEdiTipo).HasColumnName("codigoeditipo").IsRequired();
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            // dtalt is required, so a new header needs an alteration date at insert time, not only
            // on later updates.
            this.Property(t => t.dtAlt).HasColumnName("dtalt").IsRequired();
            this.Property(t => t.usuarioAlteracao).HasColumnName("usuarioalteracao");
        }
    }
}
