/*
 * Maps name/value parameter rows for a destino-horario status onto their own table. The id is an
 * identity column, so the database assigns it on insert and EF reads it back into the entity. All
 * four mapped columns are required.
 */
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class ExportacaoDocumentoDestinoHorarioStatusParametroMap : EntityTypeConfiguration<ExportacaoDocumentoDestinoHorarioStatusParametro>, Base.IMapping
    {
        public ExportacaoDocumentoDestinoHorarioStatusParametroMap()
        {
            this.HasKey(t => t.id);
            this.ToTable("exportacaodocumento_destino_horario_status_parametro", "public");
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.Property(t => t.nome).HasColumnName("nome").IsRequired();
            this.Property(t => t.valor).HasColumnName("valor").IsRequired();
            // The owning status id is mapped only as a required scalar. No navigation or
            // relationship is configured here, so EF does not check it against the status table in
            // this mapping.
            this.Property(t => t.idExPortdoCDeSthorStat_id).HasColumnName("idexportdocdesthorstat").IsRequired();
        }
    }
}
