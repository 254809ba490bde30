/*
 * Maps the PlanoContaHabilitadoCentroCusto entity onto the planoconta_habilitado_centrocusto table
 * in the public schema, keyed by four columns, with no relationships configured in this class.
 */
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;

namespace DAL.Mapping
{
    public class PlanoContaHabilitadoCentroCustoMap : EntityTypeConfiguration<PlanoContaHabilitadoCentroCusto>, IMapping
    {
        public PlanoContaHabilitadoCentroCustoMap()
        {
            // Primary Key 
            HasKey(t => new { t.grupo, t.empresa, t.reduzido_id, t.centroCusto_id});

            // Table & Column Mappings
            ToTable("planoconta_habilitado_centrocusto", "public");
            // All four key parts use DatabaseGeneratedOption.None, so the application sets grupo,
            // empresa, reduzido_id and centroCusto_id itself. reduzido_id and centroCusto_id map
            // to the columns reduzido and centrocusto, without the suffix.
            Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.reduzido_id).HasColumnName("reduzido").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.centroCusto_id).HasColumnName("centrocusto").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            Property(t => t.dtinc).HasColumnName("dtinc");
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.dtinativo).HasColumnName("dtinativo");
        }
    }
}
