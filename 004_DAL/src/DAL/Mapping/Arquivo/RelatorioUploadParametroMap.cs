/*
 * Maps RelatorioUploadParametro onto arquivo.relatorio_upload_parametro for Entity Framework 6. It
 * has a database-generated key and a required link to its idRelatorioUpload parent through the
 * idrelatorioupload column. Of the remaining columns, only sequencia, nomeParametro and
 * tipoParametro are marked required.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using Model.Arquivo.Entradas;
using Model.Import.WF.PosicoesRota;

namespace DAL.Mapping.Arquivo
{
    // Mapeamento da classe RelatorioUploadParametro
    public class RelatorioUploadParametroMap : EntityTypeConfiguration<Model.Arquivo.RelatorioUploadParametro>, IMapping
    {
        public RelatorioUploadParametroMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("relatorio_upload_parametro", "arquivo");
            // The database assigns id on insert, so new parameters can be added without choosing
            // keys, and EF fills the id in after SaveChanges.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity); ;
            // Required foreign key for the relationship configured below; the parent reaches its
            // parameters through relatorioUploadParametro_idRelatorioUpload.
            this.Property(t => t.idRelatorioUpload_id).HasColumnName("idrelatorioupload").IsRequired();
            this.Property(t => t.sequencia).HasColumnName("sequencia").IsRequired();
            this.Property(t => t.nomeParametro).HasColumnName("nomeparametro").IsRequired();
            this.Property(t => t.valorParametro).HasColumnName("valorparametro");
            this.Property(t => t.tipoParametro).HasColumnName("tipoparametro").IsRequired(); ;
            // The property prompttExt maps to the column prompttext. The column string, not the
            // property name, must match the database.
            this.Property(t => t.prompttExt).HasColumnName("prompttext");
            this.Property(t => t.valorDefault).HasColumnName("valordefault");
            this.Property(t => t.opcoes).HasColumnName("opcoes");

            // Relationships
            this.HasRequired(t => t.idRelatorioUpload)
                .WithMany(t => t.relatorioUploadParametro_idRelatorioUpload)
                .HasForeignKey(d => d.idRelatorioUpload_id);
        }
    }
}
