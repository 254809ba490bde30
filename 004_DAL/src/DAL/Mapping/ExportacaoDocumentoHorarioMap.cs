/*
 * Maps the ExportacaoDocumentoHorario schedule entity onto the exportacaodocumento_horario table.
 * Each schedule belongs to one ExportacaoDocumento. It records how it runs (tipoExecucao,
 * tipoRepeticao, interval and hour), along with seven required weekday flags and the time of its
 * last generation. Ids are caller-assigned, because DatabaseGeneratedOption.None is used.
 */
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class ExportacaoDocumentoHorarioMap : EntityTypeConfiguration<ExportacaoDocumentoHorario>, Base.IMapping
    {
        public ExportacaoDocumentoHorarioMap()
        {
            this.HasKey(t => t.id);
            this.ToTable("exportacaodocumento_horario", "public");
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // This column has no IsRequired of its own. It is still required, because the
            // HasRequired relationship below uses it as its foreign key.
            this.Property(t => t.idExportacaoDocumento_id).HasColumnName("idexportacaodocumento");
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo").IsRequired();
            this.Property(t => t.tipoExecucao).HasColumnName("tipoexecucao").IsRequired();
            this.Property(t => t.tipoRepeticao).HasColumnName("tiporepeticao");
            // The interval and the hour of execution are both optional, so a schedule may set
            // either one, both or neither.
            this.Property(t => t.intervaloHoraExecucao).HasColumnName("intervalohoraexecucao");
            this.Property(t => t.horaExecucao).HasColumnName("horaexecucao");
            // All seven day flags, from segunda through domingo, are required, so every schedule
            // row stores an explicit value for each weekday.
            this.Property(t => t.segunda).HasColumnName("segunda").IsRequired();
            this.Property(t => t.terca).HasColumnName("terca").IsRequired();
            this.Property(t => t.quarta).HasColumnName("quarta").IsRequired();
            this.Property(t => t.quinta).HasColumnName("quinta").IsRequired();
            this.Property(t => t.sexta).HasColumnName("sexta").IsRequired();
            this.Property(t => t.sabado).HasColumnName("sabado").IsRequired();
            this.Property(t => t.domingo).HasColumnName("domingo").IsRequired();
            // dtUltimaGeracao is optional, so a schedule that has never generated a file can leave
            // it empty.
            this.Property(t => t.dtUltimaGeracao).HasColumnName("dtultimageracao");

            // Relationships
            this.HasRequired(t => t.idExportacaoDocumento)
                .WithMany(t => t.exportacaoDocumentoHorario_idExportacaoDocumento)
                .HasForeignKey(d => d.idExportacaoDocumento_id);
        }
    }
}
