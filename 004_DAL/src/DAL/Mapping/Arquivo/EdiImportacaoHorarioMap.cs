/*
 * Configures how Entity Framework maps EdiImportacaoHorario onto the ediimportacao_horario table
 * in the arquivo schema. The constructor sets the key, binds each property to a lowercase column,
 * marks which columns are required, and links each row to a parent EdiImportacao through
 * idEdiImportacao.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using Model.Arquivo;
using DAL.Mapping.Base;

namespace DAL.Mapping.Arquivo
{
    public class EdiImportacaoHorarioMap : EntityTypeConfiguration<EdiImportacaoHorario>, IMapping
    {
        public EdiImportacaoHorarioMap()
        {
            // Primary Key
            this.HasKey(t => new { t.id });

            // Properties
            this.ToTable("ediimportacao_horario", "arquivo"); 

            // With DatabaseGeneratedOption.None, EF sends whatever id the entity holds on insert
            // and reads none back. Callers must therefore assign a unique id before SaveChanges,
            // because an unset default of 0 is inserted as-is.
            this.Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.idEdiImportacao)
                .HasColumnName("idediimportacao");

            this.Property(t => t.tipoExecucao)
                .HasColumnName("tipoexecucao")
                .IsRequired();

            this.Property(t => t.dtinc)
                .HasColumnName("dtinc")
                .IsRequired();

            this.Property(t => t.intervaloHoraExecucao)
                .HasColumnName("intervalohoraexecucao");

            this.Property(t => t.dtAlt)
                .HasColumnName("dtalt");

            this.Property(t => t.horaExecusao)
                .HasColumnName("horaexecusao");

            this.Property(t => t.tipoRepeticao)
                .HasColumnName("tiporepeticao");

            this.Property(t => t.dtinativo)
                .HasColumnName("dtinativo");

            // The seven weekday flags, segunda through domingo, are each marked required, so the
            // model allows no null in any day column.
            this.Property(t => t.segunda)
                .HasColumnName("segunda")
                .IsRequired();

            this.Property(t => t.ativo)
                .HasColumnName("ativo")
                .IsRequired();

            this.Property(t => t.terca)
                .HasColumnName("terca")
                .IsRequired();

            this.Property(t => t.quarta)
                .HasColumnName("quarta")
                .IsRequired();

            this.Property(t => t.quinta)
                .HasColumnName("quinta")
                .IsRequired();

            this.Property(t => t.sexta)
                .HasColumnName("sexta")
                .IsRequired();

            this.Property(t => t.sabado)
                .HasColumnName("sabado")
                .IsRequired();

            this.Property(t => t.domingo)
                .HasColumnName("domingo")
                .IsRequired();

            this.Property(t => t.dtUltimaGeracao)
                .HasColumnName("dtultimageracao");
                
            // This makes the parent link required, with idEdiImportacao as its foreign key, even
            // though the Property call for idEdiImportacao above sets no IsRequired. Each
            // EdiImportacao reaches its schedule rows through the
            // ediImportacaoHorario_idEdiImportacao collection.
            this.HasRequired(t => t.ediImportacao_idEdiImportacao)
                .WithMany(d => d.ediImportacaoHorario_idEdiImportacao)
                .HasForeignKey(d => d.idEdiImportacao);
        }
    }
}
