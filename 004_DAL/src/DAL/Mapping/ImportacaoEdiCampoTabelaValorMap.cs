/*
 * Maps ImportacaoEdiCampoTabelaValor to importacaoedi_campo_tabela_valor, with an id set by the
 * caller and required columns valorarquivo and valorgravar.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

using Model;

namespace DAL.Mapping
{
    public class ImportacaoEdiCampoTabelaValorMap : EntityTypeConfiguration<ImportacaoEdiCampoTabelaValor>, Base.IMapping
    {
        public ImportacaoEdiCampoTabelaValorMap()
        {
            // Primary Key
            this.HasKey(t => t.id );

            // Properties
            this.Property(t => t.grupo).HasColumnName("grupo").IsRequired();
            this.Property(t => t.empresa).HasColumnName("empresa").IsRequired();
            // idimportacaoedicampotabela is a required plain column; no navigation or foreign key
            // is configured for it in this mapping.
            this.Property(t => t.idimportacaoedicampotabela).HasColumnName("idimportacaoedicampotabela").IsRequired();
            // The database does not generate id, so each new row needs a unique id assigned before
            // saving.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None); 
            this.Property(t => t.valorarquivo).HasColumnName("valorarquivo").IsRequired();
            this.Property(t => t.valorgravar).HasColumnName("valorgravar").IsRequired();


            // Table
            this.ToTable("importacaoedi_campo_tabela_valor", "public");
        }
    }
}
