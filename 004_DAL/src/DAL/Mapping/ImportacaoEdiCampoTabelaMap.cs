/*
 * Maps ImportacaoEdiCampoTabela to importacaoedi_campo_tabela. Each row has a single id set by the
 * caller, mostly required columns, and a required link to sequenciaCampo addressed by five
 * columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

using Model;

namespace DAL.Mapping
{
    public class ImportacaoEdiCampoTabelaMap : EntityTypeConfiguration<ImportacaoEdiCampoTabela>, Base.IMapping
    {
        public ImportacaoEdiCampoTabelaMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Properties
            this.ToTable("importacaoedi_campo_tabela", "public");

            // The database does not generate id, so the code that creates rows must assign a
            // unique value or the insert violates the key.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.grupo).HasColumnName("grupo").IsRequired();
            this.Property(t => t.empresa).HasColumnName("empresa").IsRequired();
            this.Property(t => t.ediTipo).HasColumnName("editipo").IsRequired();
            this.Property(t => t.ediTipoRegistro).HasColumnName("editipo_registro").IsRequired();
            this.Property(t => t.sequenciaCampo_id).HasColumnName("sequenciacampo").IsRequired();
            this.Property(t => t.campoNome).HasColumnName("camponome").IsRequired();
            this.Property(t => t.tabelaNome).HasColumnName("tabelanome").IsRequired();
            this.Property(t => t.valor).HasColumnName("valor");
            this.Property(t => t.tipoCampo).HasColumnName("tipocampo").IsRequired();
            this.Property(t => t.tipoOperacao).HasColumnName("tipooperacao").IsRequired();
            // idImportacaoEdi_id is only a required column in this mapping. No relationship is
            // configured for it here, so EF enforces no parent for it.
            this.Property(t => t.idImportacaoEdi_id).HasColumnName("idimportacaoedi").IsRequired();
            this.Property(t => t.ordemQuebra).HasColumnName("ordemquebra");
            this.Property(t => t.utilizarquebraespecifica).HasColumnName("utilizarquebraespecifica");

            // The five foreign key columns must match a five-part key on the principal, in order:
            // grupo, empresa, ediTipo, ediTipoRegistro, then sequenciaCampo_id.
            this.HasRequired(t => t.sequenciaCampo)
                .WithMany(d => d.ediTipoRegistroCampoTabela_sequenciaCampo)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.ediTipo, d.ediTipoRegistro, d.sequenciaCampo_id });

        }
    }
}
