/*
 * Maps EdiTipoRegistroCampo to the table editipo_registro_campo in schema "public" using Entity
 * Framework's fluent configuration. The constructor runs when the model is built. The key has five
 * parts and the database generates none of them, so the caller must set all five values on every
 * insert. Properties are bound to lowercase column names, some with length limits or required
 * flags. A required link to sequencia reuses four of the key columns as its foreign key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

using Model;

namespace DAL.Mapping
{
    public class EdiTipoRegistroCampoMap : EntityTypeConfiguration<EdiTipoRegistroCampo>, Base.IMapping
    {
        public EdiTipoRegistroCampoMap()
        {
            // Primary Key
            this.HasKey(t => new {t.grupo, t.empresa, t.codigo, t.numeroCampo, t.sequencia_id });

            // Properties
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.codigo).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.numeroCampo).HasColumnName("numerocampo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.dtinc).HasColumnName("dtinc");

            this.Property(t => t.dtAlt).HasColumnName("dtalt");

            this.Property(t => t.descricao).HasColumnName("descricao").HasMaxLength(200);

            this.Property(t => t.tamanho).HasColumnName("tamanho");

            this.Property(t => t.posicaoInicial).HasColumnName("posicaoinicial");

            this.Property(t => t.posicaoFinal).HasColumnName("posicaofinal");

            this.Property(t => t.tipoCampo).HasColumnName("tipocampo").HasMaxLength(30);

            this.Property(t => t.obrigatorio).HasColumnName("obrigatorio");

            this.Property(t => t.observacao).HasColumnName("observacao");

            this.Property(t => t.coluna).HasColumnName("coluna").HasMaxLength(50);

            this.Property(t => t.tipoCampoSqlOld).HasColumnName("tipocamposql_old").HasMaxLength(20);

            this.Property(t => t.tamanhoSql).HasColumnName("tamanhosql");

            this.Property(t => t.pRecisaoNumerica).HasColumnName("precisaonumerica");

            this.Property(t => t.pRecisaoDecimal).HasColumnName("precisaodecimal");

            // Property sequencia_id is stored in column "sequencia", because the name sequencia
            // belongs to the navigation configured at the end.
            this.Property(t => t.sequencia_id).HasColumnName("sequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.mascara).HasColumnName("mascara").HasMaxLength(25);

            // The column is mapped as required (not null), and so is identificadorRegistro below.
            this.Property(t => t.tipoCampoSql).HasColumnName("tipocamposql").IsRequired();

            this.Property(t => t.identificadorRegistro).HasColumnName("identificadorregistro").IsRequired();

            this.Property(t => t.tipoDecimal).HasColumnName("tipodecimal");

            this.Property(t => t.formatarDecimal).HasColumnName("formatardecimal");
            // Table
            this.ToTable("editipo_registro_campo", "public");
            // The four foreign key columns are matched by position to the principal's key, so
            // their order must follow that key. They are also part of this entity's own key, so
            // moving a row to another parent means changing its key.
            this.HasRequired(t => t.sequencia)
                .WithMany(d => d.ediTipoRegistroCampo_sequencia)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.codigo, d.sequencia_id });
        }
    }
}
