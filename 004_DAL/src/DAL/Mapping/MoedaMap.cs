/*
 * Maps currencies onto public.moeda with a code key assigned by the application, length limits on
 * the text columns and a required link to a conversion currency through moedaconversao.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class MoedaMap : EntityTypeConfiguration<Model.Moeda>, IMapping
    {
        public MoedaMap()
        {
            this.HasKey(t => t.codigo);

            this.ToTable("moeda", "public");
            this.Property(t => t.codigo).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // EF validation checks HasMaxLength limits on save, and a longer value raises a
            // validation error before any SQL runs.
            this.Property(t => t.nome).HasColumnName("nome").HasMaxLength(50);
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.simBolo).HasColumnName("simbolo").HasMaxLength(5);
            this.Property(t => t.codigoInternacional).HasColumnName("codigointernacional").HasMaxLength(3);
            this.Property(t => t.moedaConversao_id).HasColumnName("moedaconversao");
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            // pais is only a length-limited column here, and this map configures no relationship
            // for it.
            this.Property(t => t.pais_id).HasColumnName("pais").HasMaxLength(3);

            // Because the relationship is required, every currency must point to an existing
            // conversion target through moedaConversao_id.
            this.HasRequired(t => t.moedaConversao)
                .WithMany(d => d.moeda_moedaConversao)
                .HasForeignKey(d => d.moedaConversao_id);

        }
    }
}
