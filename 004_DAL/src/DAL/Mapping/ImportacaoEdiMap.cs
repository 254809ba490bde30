/*
 * Tells Entity Framework 6 how ImportacaoEdi entities map onto the importacaoedi table in the
 * public schema. The constructor declares id as the key, binds each property to a lower-case
 * column name and marks which columns must hold a value.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;

namespace DAL.Mapping
{
    public class ImportacaoEdiMap : EntityTypeConfiguration<ImportacaoEdi>, IMapping
    {
        public ImportacaoEdiMap()
        {
            // Primary Key
            HasKey(t => t.id);

            // Table & Column Mappings
            ToTable("importacaoedi", "public");

            // With DatabaseGeneratedOption.None the database assigns nothing, so the caller must
            // set a unique id before inserting; two new rows left at the default value would share
            // one key.
            Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            Property(t => t.descricao)
                .HasColumnName("descricao")
                .IsRequired();

            Property(t => t.dtinc)
                .HasColumnName("dtinc")
                .IsRequired();

            // There is no IsRequired here, so whether dtalt, grupo and empresa accept null depends
            // on their property types.
            Property(t => t.dtAlt)
                .HasColumnName("dtalt");

            Property(t => t.grupo)
                .HasColumnName("grupo");         
            
            Property(t => t.empresa)
                .HasColumnName("empresa");

            Property(t => t.codigoEdiTipo)
                .HasColumnName("codigoeditipo")
                .IsRequired();

            Property(t => t.usuarioInclusao)
                .HasColumnName("usuarioinclusao")
                .IsRequired();

            Property(t => t.gerarTabelaArquivoEdiImportado)
                .HasColumnName("gerartabelaarquivoediimportado")
                .IsRequired();

            Property(t => t.gravarSequenceRegistroPrincipal)
                .HasColumnName("gravarsequenceregistroprincipal")
                .IsRequired();
        }       
    }
}
