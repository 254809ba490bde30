/*
 * Configures how Entity Framework 6 maps OcorrenciaEmailConfiguracao onto
 * public.ocorrencia_emailconfiguracao, keyed by four columns whose values the application must
 * supply.
 */
using System.Data.Entity.ModelConfiguration;
using Model;

namespace DAL.Mapping
{
    public class OcorrenciaEmailConfiguracaoMap : EntityTypeConfiguration<OcorrenciaEmailConfiguracao>, Base.IMapping
    {
        public OcorrenciaEmailConfiguracaoMap()
        {
			// Primary Key
            this.HasKey(t => new { t.grupo, t.empresa, t.ocorrencia_id, t.tipoDocumento});

            // Table & Column Mappings
            this.ToTable("ocorrencia_emailconfiguracao", "public");
            // Setting generation to None on each key part means all four values come from the
            // application on insert; the database generates none of them.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            // The property is named ocorrencia_id but the column is ocorrencia, so LINQ queries
            // use the property name while raw SQL must use the column name.
            this.Property(t => t.ocorrencia_id).HasColumnName("ocorrencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.tipoDocumento).HasColumnName("tipodocumento").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo").IsRequired();
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            // These required text columns get no max length, so EF puts no length limit on them;
            // validation only rejects null.
            this.Property(t => t.emailAssunto).HasColumnName("emailassunto").IsRequired();
            this.Property(t => t.emailConteudo).HasColumnName("emailconteudo").IsRequired();
            this.Property(t => t.emailEnviarRemetente).HasColumnName("emailenviarremetente").IsRequired();
            this.Property(t => t.emailEnviarDestinatario).HasColumnName("emailenviardestinatario").IsRequired();
            this.Property(t => t.emailEnviarConsignatario).HasColumnName("emailenviarconsignatario").IsRequired();
            this.Property(t => t.emailEnviarRedespacho).HasColumnName("emailenviarredespacho").IsRequired();
            this.Property(t => t.emailEnviarPagadorFrete).HasColumnName("emailenviarpagadorfrete").IsRequired();
            this.Property(t => t.emailEnviarTomadorFrete).HasColumnName("emailenviartomadorfrete").IsRequired();
            this.Property(t => t.emailCopia).HasColumnName("emailcopia");
            this.Property(t => t.emailQuery).HasColumnName("emailquery").IsRequired();
            this.Property(t => t.emailQueryCampos).HasColumnName("emailquerycampos");
        }
    }
}
