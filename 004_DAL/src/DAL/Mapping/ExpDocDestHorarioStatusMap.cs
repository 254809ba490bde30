/*
 * Maps the ExportacaoDocumentoDestinoHorarioStatus entity onto the
 * exportacaodocumento_destino_horario_status table in the public schema, using Entity Framework 6
 * fluent configuration. Every property is tied to a lowercase column of the same name. Properties
 * marked IsRequired become non-nullable in the model. Each status row must point to exactly one
 * destino and one horario, through the two scalar foreign-key properties configured below. The
 * primary key is not generated by the database, so whoever inserts a row must assign its id first.
 */
using Model;
using Model.Enums;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class ExportacaoDocumentoDestinoHorarioStatusMap : EntityTypeConfiguration<ExportacaoDocumentoDestinoHorarioStatus>, Base.IMapping
    {
        public ExportacaoDocumentoDestinoHorarioStatusMap()
        {
            this.HasKey(t => t.id);
            this.ToTable("exportacaodocumento_destino_horario_status", "public");
            // With DatabaseGeneratedOption.None, EF sends the id value held by the entity in the
            // INSERT and never reads one back. Two new rows left with the same id value (for
            // example both 0) will break the primary key when saved.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // This and the next foreign-key column are required both here and through the
            // HasRequired relationships below, so a row cannot be saved without both links.
            this.Property(t => t.idExportacaoDocumentoDestino_id).HasColumnName("idexportacaodocumentodestino").IsRequired();
            this.Property(t => t.idExportacaoDocumentoHorario_id).HasColumnName("idexportacaodocumentohorario").IsRequired();
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.nomeArquivo).HasColumnName("nomearquivo").IsRequired();
            this.Property(t => t.situacaoArquivo).HasColumnName("situacaoarquivo");
            this.Property(t => t.dtEnvio).HasColumnName("dtenvio");
            this.Property(t => t.dtHoraExecucao).HasColumnName("dthoraexecucao");
            this.Property(t => t.dtHoraExecucaoRegeracao).HasColumnName("dthoraexecucaoregeracao");
            // This column is mapped only as a plain value. No relationship is configured for it in
            // this class, so EF does not link it to any entity here.
            this.Property(t => t.idExportacaoArquivo_id).HasColumnName("idexportacaoarquivo");
            this.Property(t => t.mensagemErro).HasColumnName("mensagemerro");
            this.Property(t => t.grupoLoteExportacaoEDI).HasColumnName("grupoloteexportacaoedi");
            this.Property(t => t.empresaLoteExportacaoEDI).HasColumnName("empresaloteexportacaoedi");
            this.Property(t => t.idLoteExportacaoEDI).HasColumnName("idloteexportacaoedi");
            this.Property(t => t.idRelatorio).HasColumnName("idrelatorio");
            this.Property(t => t.idRelatorioUpload).HasColumnName("idrelatorioupload");
            this.Property(t => t.urlRenleren).HasColumnName("urlrenleren");
            this.Property(t => t.regerar).HasColumnName("regerar");
            this.Property(t => t.visualizado).HasColumnName("visualizado");

            // Relationships
            this.HasRequired(t => t.idExportacaoDocumentoDestino)
                .WithMany(t => t.exportacaoDocumentoDestinoHorarioStatus_idExportacaoDocumentoDestino)
                .HasForeignKey(d => d.idExportacaoDocumentoDestino_id);
            // This is the second required many-to-one link: a horario exposes its status rows
            // through the collection named in WithMany, keyed by idExportacaoDocumentoHorario_id.
            this.HasRequired(t => t.idExportacaoDocumentoHorario)
                .WithMany(t => t.exportacaoDocumentoDestinoHorarioStatus_idExportacaoDocumentoHorario)
                .HasForeignKey(d => d.idExportacaoDocumentoHorario_id);
        }
    }
}
