/*
 * Maps EdiImportacaoProcessado onto ediimportacao_processado in the arquivo schema, with an id
 * generated by the database. Besides binding each property to its column, it declares three
 * required relationships. One goes through idArquivoBinario_id, and two more are keyed by
 * idEdiImportacao and by idEdiImportacaoHorario. EdiImportacaoProcessadoDocumentoMap hangs its
 * document rows off this entity's key.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model.Arquivo;
using Model.Enums.EdiImportacao;

namespace DAL.Mapping.Arquivo
{
    public class EdiImportacaoprocessadoMap : EntityTypeConfiguration<EdiImportacaoProcessado>, IMapping
    {
        public EdiImportacaoprocessadoMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Properties
            this.ToTable("ediimportacao_processado", "arquivo");

            // With Identity, the database assigns id on insert. EF leaves id out of the INSERT and
            // reads the generated value back into the entity after SaveChanges, so document rows
            // added in the same save through the navigation receive the new key.
            this.Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            this.Property(t => t.idEdiImportacao)
                .HasColumnName("idediimportacao")
                .IsRequired();

            this.Property(t => t.idEdiImportacaoHorario)
                .HasColumnName("idediimportacaohorario")
                .IsRequired();

            this.Property(t => t.cnpjCpfCodigo)
                .HasColumnName("cnpjcpfcodigo")
                .HasMaxLength(20);

            this.Property(t => t.dtImportacao)
                .HasColumnName("dtimportacao")
                .IsRequired();

            this.Property(t => t.nomeArquivo)
                .HasColumnName("nomearquivo")
                .IsRequired();

            this.Property(t => t.identificadorArquivo)
                .HasColumnName("identificadorarquivo");

            this.Property(t => t.dtinc)
                .HasColumnName("dtinc")
                .IsRequired();

            this.Property(t => t.dtAlt)
                .HasColumnName("dtalt");

            this.Property(t => t.ediTipo)
                .HasColumnName("editipo");

            this.Property(t => t.usuarioImportacao)
                .HasColumnName("usuarioimportacao");

            this.Property(t => t.excluido)
                .HasColumnName("excluido");

            this.Property(t => t.situacao)
                .HasColumnName("situacao");

            this.Property(t => t.erroImportacao)
                .HasColumnName("erroimportacao");

            this.Property(t => t.grupo)
                .HasColumnName("grupo");

            this.Property(t => t.empresa)
                .HasColumnName("empresa");

            this.Property(t => t.filial)
                .HasColumnName("filial");

            this.Property(t => t.unidade)
                .HasColumnName("unidade");

            this.Property(t => t.idArquivoBinario_id)
                .HasColumnName("idarquivobinario");

            // Relationships
            this.HasRequired(t => t.idArquivoBinario)
                .WithMany(t => t.ediImportacaoProcessado_idArquivoBinario)
                .HasForeignKey(t => t.idArquivoBinario_id);

            // The navigation names mention horario, but this relationship's foreign key is
            // idEdiImportacao. The single-member anonymous type works like a plain property and
            // must line up with a single-column key on the principal.
            this.HasRequired(t => t.ediImportacaoHorario_idEdiImportacao)
                .WithMany(t => t.ediImportacaoProcessado_idEdiImportacao)
                .HasForeignKey(d => new { d.idEdiImportacao });

            // This is a second required link, on idEdiImportacaoHorario. Because both
            // idEdiImportacao and idEdiImportacaoHorario are required foreign keys, both must hold
            // values before the row can be saved.
            this.HasRequired(t => t.ediImportacaoHorario_idEdiImportacaoHorario)
                .WithMany(t => t.ediImportacaoProcessado_idEdiImportacaoHorario)
                .HasForeignKey(d => new { d.idEdiImportacaoHorario });
        }
    }
}
