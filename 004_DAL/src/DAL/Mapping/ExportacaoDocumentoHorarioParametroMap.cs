/*
 * Maps the parameters attached to a schedule onto the exportacaodocumento_horario_parametro table.
 * Each parameter must belong to one ExportacaoDocumentoHorario. The schedule reaches them through
 * the collection named in WithMany. Ids are supplied by the caller, not generated by the database.
 */
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class ExportacaoDocumentoHorarioParametroMap : EntityTypeConfiguration<ExportacaoDocumentoHorarioParametro>, Base.IMapping
    {
        public ExportacaoDocumentoHorarioParametroMap()
        {
            this.HasKey(t => t.id);
            this.ToTable("exportacaodocumento_horario_parametro", "public");
            // Because the id is not generated, two new parameters given the same id fail on the
            // primary key when saved.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.idExportacaoDocumentoHorario_id).HasColumnName("idexportacaodocumentohorario").IsRequired();
            this.Property(t => t.descricao).HasColumnName("descricao").IsRequired();
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            // Here the parameter name is required and its value is optional, the reverse of the
            // destino parameter mapping.
            this.Property(t => t.nomeParametro).HasColumnName("nomeparametro").IsRequired();
            this.Property(t => t.valorParametro).HasColumnName("valorparametro");
            this.Property(t => t.tipoParametro).HasColumnName("tipoparametro");
            this.Property(t => t.quantidadeDias).HasColumnName("quantidadedias");
            // comBoOpcao is an optional column that has no counterpart in the destino parameter
            // mapping. The date-related columns that follow match that mapping.
            this.Property(t => t.comBoOpcao).HasColumnName("comboopcao");
            this.Property(t => t.tipoData).HasColumnName("tipodata");
            this.Property(t => t.dataFixa).HasColumnName("datafixa");
            this.Property(t => t.mascaraData).HasColumnName("mascaradata");

            // Relationships
            this.HasRequired(t => t.idExportacaoDocumentoHorario)
                .WithMany(t => t.exportacaoDocumentoHorarioParametro_idExportacaoDocumentoHorario)
                .HasForeignKey(d => d.idExportacaoDocumentoHorario_id);
        }
    }
}
