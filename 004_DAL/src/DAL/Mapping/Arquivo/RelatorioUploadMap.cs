/*
 * Maps RelatorioUpload onto arquivo.relatorio_upload for Entity Framework 6. It has a
 * database-generated key, mostly required columns, and a required link to its idRelatorio parent,
 * which lists its uploads through relatorioUpload_idRelatorio.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using Model.Arquivo.Entradas;
using Model.Import.WF.PosicoesRota;

namespace DAL.Mapping.Arquivo
{
    // Mapeamento da classe RelatorioUpload
    public class RelatorioUploadMap : EntityTypeConfiguration<Model.Arquivo.RelatorioUpload>, IMapping
    {
        public RelatorioUploadMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("relatorio_upload", "arquivo");
            // Identity means the database assigns id on INSERT and EF reads it back after
            // SaveChanges, so any id set beforehand is not sent.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity); ;
            // Foreign key of the required relationship configured below; each upload needs this
            // id, or the idRelatorio navigation, set before saving.
            this.Property(t => t.idRelatorio_id).HasColumnName("idrelatorio").IsRequired();
            this.Property(t => t.sequencia).HasColumnName("sequencia").IsRequired();
            this.Property(t => t.descricao).HasColumnName("descricao").HasMaxLength(255);
            // Required, so validation rejects a null file content when the property is a reference
            // type.
            this.Property(t => t.conteudoArquivo).HasColumnName("conteudoarquivo").IsRequired();
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.ativo).HasColumnName("ativo").IsRequired();
            this.Property(t => t.codigoUsuario).HasColumnName("codigousuario").IsRequired();

            // Relationships
            this.HasRequired(t => t.idRelatorio)
                .WithMany(t => t.relatorioUpload_idRelatorio)
                .HasForeignKey(d => d.idRelatorio_id);
        }
    }
}
