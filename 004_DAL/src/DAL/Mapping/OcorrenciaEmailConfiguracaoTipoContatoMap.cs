/*
 * Configures how Entity Framework 6 maps OcorrenciaEmailConfiguracaoTipoContato onto
 * public.ocorrencia_emailconfiguracao_tipocontato. Its five-column key reuses the four column
 * names that key ocorrencia_emailconfiguracao and adds tipocontato, but no relationship between
 * the two tables is configured here.
 */
using System.Data.Entity.ModelConfiguration;
using Model;

namespace DAL.Mapping
{
    public class OcorrenciaEmailConfiguracaoTipoContatoMap : EntityTypeConfiguration<OcorrenciaEmailConfiguracaoTipoContato>, Base.IMapping
    {
        public OcorrenciaEmailConfiguracaoTipoContatoMap()
        {
			// Primary Key
            this.HasKey(t => new { t.grupo, t.empresa, t.ocorrencia, t.tipoDocumento, t.tipoContato_id});

            // Table & Column Mappings
            this.ToTable("ocorrencia_emailconfiguracao_tipocontato", "public");
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            // In OcorrenciaEmailConfiguracaoMap this column is mapped through ocorrencia_id; here
            // the property is named ocorrencia, though both map to the ocorrencia column.
            this.Property(t => t.ocorrencia).HasColumnName("ocorrencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.tipoDocumento).HasColumnName("tipodocumento").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            // tipoContato_id is the last part of the key, so Find takes its value fifth.
            this.Property(t => t.tipoContato_id).HasColumnName("tipocontato").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo").IsRequired();
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
        }
    }
}
