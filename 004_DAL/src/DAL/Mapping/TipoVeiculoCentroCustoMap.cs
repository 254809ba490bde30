/*
 * Maps the vehicle-type-to-cost-center link onto table public.tipoveiculo_centrocusto for Entity
 * Framework 6. The constructor sets the composite key and explicit lowercase column names. It then
 * declares two required relations: one to the vehicle type and one to the cost center through a
 * two-column foreign key.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class TipoVeiculoCentroCustoMap : EntityTypeConfiguration<TipoVeiculoCentroCusto>, IMapping
    {
        // COLUMNS
        public TipoVeiculoCentroCustoMap()
        {
            // The key is vehicle type plus sequencia, so one vehicle type can have several rows,
            // each with its own sequence number. Both key parts must be set by the application
            // before saving, because neither is database-generated.
            HasKey(t => new { t.tipoVeiculo_id, t.sequencia});
            ToTable("tipoveiculo_centrocusto", "public");


            this.Property(t => t.tipoVeiculo_id)
          .HasColumnName("tipoveiculo")
          .HasMaxLength(5)
          .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.sequencia)
          .HasColumnName("sequencia")
          .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc)
          .HasColumnName("dtinc");
            this.Property(t => t.dtAlt)
          .HasColumnName("dtalt");
            this.Property(t => t.grupo)
          .HasColumnName("grupo");
            this.Property(t => t.empresalocado)
          .HasColumnName("empresalocado");
            this.Property(t => t.filialLocado)
          .HasColumnName("filiallocado");
            this.Property(t => t.unidadeLocado_id)
          .HasColumnName("unidadelocado");
            // The cost center relation below uses grupo and centroCusto_id together as the foreign
            // key. EF pairs them in order with the cost center's key properties, so this order
            // must follow that key's order.
            this.Property(t => t.centroCusto_id)
          .HasColumnName("centrocusto");
            // RELATIONS
            this.HasRequired(t => t.centroCusto)
          .WithMany(d => d.tipoVeiculoCentroCusto_centroCusto)
          .HasForeignKey(d => new { d.grupo, d.centroCusto_id });
            // The max length of 5 on tipoVeiculo_id matches the length of TipoVeiculo.codigo, so
            // every stored reference fits the key it points to.
            this.HasRequired(t => t.tipoVeiculo)
          .WithMany(d => d.tipoVeiculoCentroCusto_tipoVeiculo)
          .HasForeignKey(d => d.tipoVeiculo_id);

        }
    }
}
