/*
 * Maps exchange-rate entries onto public.moeda_cambio, one row per currency and dataCambio value,
 * each tied to a required currency.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class MoedaCambioMap : EntityTypeConfiguration<Model.MoedaCambio>, IMapping
    {
        public MoedaCambioMap()
        {
            // A second entry with the same currency and dataCambio is rejected, either when EF
            // tracks it or when the database inserts it.
            this.HasKey(t => new { t.moeda_id, t.dataCambio });

            this.ToTable("moeda_cambio", "public");
            this.Property(t => t.moeda_id).HasColumnName("moeda").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dataCambio).HasColumnName("datacambio").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.valor).HasColumnName("valor");

            // moeda_id is both part of the key and the foreign key, so a rate cannot be saved
            // without its currency row.
            this.HasRequired(t => t.moeda)
                .WithMany(d => d.moedaCambio_moeda)
                .HasForeignKey(d => d.moeda_id);

        }
    }
}
