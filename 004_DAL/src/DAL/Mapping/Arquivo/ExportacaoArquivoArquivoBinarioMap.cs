/*
 * Maps the link between an export and a binary file to table exportacaoarquivo_arquivobinario in
 * schema arquivo, storing a status, a send date and a file name for each link.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Arquivo
{
    public class ExportacaoArquivoArquivoBinarioMap : EntityTypeConfiguration<ExportacaoArquivoArquivoBinario>, IMapping
    {
        public ExportacaoArquivoArquivoBinarioMap()
        {

            // The composite key of both ids allows one row per export and binary pair, and neither
            // id is generated by the database, so the application must set both before insert.
            HasKey(t => new { t.idExportacaoArquivo_id, t.idArquivoBinario_id });

            ToTable("exportacaoarquivo_arquivobinario", "arquivo");
            Property(t => t.idExportacaoArquivo_id).HasColumnName("idexportacaoarquivo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.idArquivoBinario_id).HasColumnName("idarquivobinario").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            Property(t => t.situacao).HasColumnName("situacao");
            Property(t => t.dtEnvio).HasColumnName("dtenvio");
            Property(t => t.nomeArquivo).HasColumnName("nomearquivo").HasMaxLength(255);

            // Each row must reference an existing binary, which lists its links through the named
            // collection; no navigation to the export is configured in this class.
            HasRequired(t => t.idArquivoBinario)
 .WithMany(d => d.exportacaoArquivoArquivoBinario_idArquivoBinario)
 .HasForeignKey(d => d.idArquivoBinario_id);
        }
    }
}
