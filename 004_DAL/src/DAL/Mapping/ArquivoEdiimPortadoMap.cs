/*
 * Maps ArquivoEdiimPortado to table arquivoedi_importado in schema public for Entity Framework,
 * with an application-supplied id key and no navigation relationship configured, so
 * idImportacaoEdi_id is handled only as a plain required column.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class ArquivoEdiimPortadoMap : EntityTypeConfiguration<ArquivoEdiimPortado>, IMapping
    {
        public ArquivoEdiimPortadoMap()
        {
            HasKey(t => t.id);
            ToTable("arquivoedi_importado", "public");

            #region Propriedades

            // Primary Key
            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // Columns
            Property(t => t.identificadorArquivo).HasColumnName("identificadorarquivo").IsRequired();
            Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            Property(t => t.dtAlt).HasColumnName("dtalt");
            // HasMaxLength(20) sizes the column when EF builds the schema, and EF validation
            // rejects longer values when saving.
            Property(t => t.cnpjCpfCodigoFornecedor).HasColumnName("cnpjcpfcodigofornecedor").HasMaxLength(20);

            // Foreign Key
            Property(t => t.idImportacaoEdi_id).HasColumnName("idimportacaoedi").IsRequired();
            #endregion

        }

    }
}
