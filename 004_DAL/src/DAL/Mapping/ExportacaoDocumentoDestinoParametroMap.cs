/*
 * Maps the parameters attached to a destino onto the exportacaodocumento_destino_parametro table.
 * Each parameter belongs to exactly one ExportacaoDocumentoDestino through a required foreign key.
 * The destino reaches its parameters through the collection named in WithMany. Ids are supplied by
 * the caller rather than generated by the database.
 */
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class ExportacaoDocumentoDestinoParametroMap : EntityTypeConfiguration<ExportacaoDocumentoDestinoParametro>, Base.IMapping
    {
        public ExportacaoDocumentoDestinoParametroMap()
        {
            this.HasKey(t => t.id);
            this.ToTable("exportacaodocumento_destino_parametro", "public");
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.idExportacaoDocumentoDestino_id).HasColumnName("idexportacaodocumentodestino").IsRequired();
            this.Property(t => t.dtInc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.descricao).HasColumnName("descricao").IsRequired();
            this.Property(t => t.nomeParametro).HasColumnName("nomeparametro");
            // valorParametro is required here while nomeParametro is optional. This is the reverse
            // of the horario parameter mapping, where the name is required and the value is not.
            this.Property(t => t.valorParametro).HasColumnName("valorparametro").IsRequired();
            this.Property(t => t.tipoParametro).HasColumnName("tipoparametro");
            this.Property(t => t.tipoParametroEnvio).HasColumnName("tipoparametroenvio");
            // This line and the next three map optional date settings: a day count, a date kind, a
            // fixed date and a date mask. None of them is required, so a parameter may leave them
            // all empty.
            this.Property(t => t.quantidadeDias).HasColumnName("quantidadedias");
            this.Property(t => t.tipoData).HasColumnName("tipodata");
            this.Property(t => t.dataFixa).HasColumnName("datafixa");
            this.Property(t => t.mascaraData).HasColumnName("mascaradata");

            // Relationships
            this.HasRequired(t => t.idExportacaoDocumentoDestino)
                .WithMany(t => t.exportacaoDocumentoDestinoParametro_idExportacaoDocumentoDestino)
                .HasForeignKey(d => d.idExportacaoDocumentoDestino_id);
        }
    }
}
