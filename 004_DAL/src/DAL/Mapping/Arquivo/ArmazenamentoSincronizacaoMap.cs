/*
 * Maps the ArmazenamentoSincronizacao entity to the armazenamentosincronizacao table in the
 * arquivo schema through Entity Framework fluent configuration, giving each configured property an
 * explicit lowercase column name.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Arquivo
{
    public class ArmazenamentoSincronizacaoMap : EntityTypeConfiguration<ArmazenamentoSincronizacao>, IMapping
    {
        public ArmazenamentoSincronizacaoMap()
        {
            // The database assigns id as an identity value on insert, and EF copies the generated
            // value back onto the entity after SaveChanges.
            HasKey(t => t.id)
                .Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            ToTable("armazenamentosincronizacao","arquivo");

            Property(t => t.idarquivobinario).HasColumnName("idarquivobinario");
            Property(t => t.idarquivodigital).HasColumnName("idarquivodigital");
            Property(t => t.idconfiguracaoarmazenamentoorigem).HasColumnName("idconfiguracaoarmazenamentoorigem");
            Property(t => t.idconfiguracaoarmazenamentodestino).HasColumnName("idconfiguracaoarmazenamentodestino");
            Property(t => t.idtipoarquivobinario).HasColumnName("idtipoarquivobinario");
            Property(t => t.situacao).HasColumnName("situacao");
            Property(t => t.excluirarquivo).HasColumnName("excluirarquivo");
            Property(t => t.mensagemretorno).HasColumnName("mensagemretorno");
            Property(t => t.dtprocessamento).HasColumnName("dtprocessamento");
            // Besides the key, dtinc is the one column marked required, so it is NOT NULL and a
            // null value fails validation before saving.
            Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();

        }
    }
}
