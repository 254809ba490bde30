/*
 * Maps export log entries to table exportacaoarquivo_log in schema arquivo, one row per message
 * with its inclusion timestamp.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Arquivo
{
    public class ExportacaoArquivoLogMap : EntityTypeConfiguration<ExportacaoArquivoLog>, IMapping
    {
        public ExportacaoArquivoLogMap()
        {

            HasKey(t => new { t.id });

            ToTable("exportacaoarquivo_log", "arquivo");
            // The database assigns id on insert, and the export id is a plain column with no
            // relationship configured in this class.
            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            Property(t => t.idExportacaoArquivo_id).HasColumnName("idexportacaoarquivo");
            Property(t => t.dtInc).HasColumnName("dtinc");
            Property(t => t.mensagem).HasColumnName("mensagem");
        }
    }
}
