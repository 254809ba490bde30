/*
 * Maps named, typed parameter values of an export to table exportacaoarquivo_parametro in schema
 * arquivo, with an id the database generates.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Arquivo
{
    public class ExportacaoArquivoParametroMap : EntityTypeConfiguration<ExportacaoArquivoParametro>, IMapping
    {
        public ExportacaoArquivoParametroMap()
        {
            HasKey(t => t.id);

            ToTable("exportacaoarquivo_parametro", "arquivo");
            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            Property(t => t.nome).HasColumnName("nome");
            Property(t => t.tipo).HasColumnName("tipo");
            Property(t => t.valor).HasColumnName("valor");

            // The property is spelled idExportacaoArquivo_Id, with a capital I; only the scalar
            // column is mapped, and no navigation or foreign key is declared here.
            Property(t => t.idExportacaoArquivo_Id).HasColumnName("idexportacaoarquivo");

        }
    }
}
