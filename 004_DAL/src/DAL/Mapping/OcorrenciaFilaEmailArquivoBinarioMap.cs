/*
 * Configures how Entity Framework 6 maps the link table
 * public.ocorrencia_filaemail_arquivobinario. Its key is the pair idocorrencia_filaemail and
 * idarquivobinario, so each pair can appear only once and both ids must be supplied by the
 * application.
 */
using System.Data.Entity.ModelConfiguration;
using Model;

namespace DAL.Mapping
{
    public class OcorrenciaFilaEmailArquivoBinarioMap : EntityTypeConfiguration<OcorrenciaFilaEmailArquivoBinario>, Base.IMapping
    {
        public OcorrenciaFilaEmailArquivoBinarioMap()
        {
            // Primary Key
            this.HasKey(t => new { t.idOcorrenciaFilaEmail, t.idArquivoBinario });

            // Table & Column Mappings
            this.ToTable("ocorrencia_filaemail_arquivobinario", "public");
            this.Property(t => t.idOcorrenciaFilaEmail).HasColumnName("idocorrencia_filaemail").IsRequired().HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.idArquivoBinario).HasColumnName("idarquivobinario").IsRequired().HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            // nomearquivo is optional and limited to 255 characters in the model.
            this.Property(t => t.nomeArquivo).HasColumnName("nomearquivo").HasMaxLength(255);
        }
    }
}
