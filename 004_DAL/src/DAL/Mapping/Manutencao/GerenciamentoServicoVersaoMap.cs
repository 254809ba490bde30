/*
 * Maps GerenciamentoServicoVersao to manutencao.gerenciamentoservico_versao, where each row
 * records one version entry tied to a service through the required codigoServico_id property,
 * stored in the column codigoservico.
 */
using Model.Manutencao;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping.Manutencao
{
    public class GerenciamentoServicoVersaoMap : EntityTypeConfiguration<GerenciamentoServicoVersao>, IMapping
    {
        public GerenciamentoServicoVersaoMap()
        {
            // Chave primária
            this.HasKey(t => t.sequencia);

            // Configuração de tabela e schema
            this.ToTable("gerenciamentoservico_versao", "manutencao");

            // Mapeamento de propriedades
            this.Property(t => t.codigoServico_id).HasColumnName("codigoservico").IsRequired();
            // sequencia alone is the key and is not generated by the database. Its values must
            // therefore be unique across all services, not just within one codigoServico_id, and
            // the caller must assign them.
            this.Property(t => t.sequencia).HasColumnName("sequencia").IsRequired().HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            // versaoSistema and releaseSistema are capped at 20 characters. A longer string fails
            // EF validation on SaveChanges, and a generated column gets that length.
            this.Property(t => t.versaoSistema).HasColumnName("versaosistema").IsRequired().HasMaxLength(20);
            this.Property(t => t.releaseSistema).HasColumnName("releasesistema").IsRequired().HasMaxLength(20);
            this.Property(t => t.subReleaseSistema).HasColumnName("subreleasesistema");
            // versao, dtVersao and descricao are required, while usuario and observacaoinStalAcao
            // below may be left null.
            this.Property(t => t.versao).HasColumnName("versao").IsRequired();
            this.Property(t => t.dtVersao).HasColumnName("dtversao").IsRequired();
            this.Property(t => t.descricao).HasColumnName("descricao").IsRequired();
            this.Property(t => t.usuario).HasColumnName("usuario");
            this.Property(t => t.observacaoinStalAcao).HasColumnName("observacaoinstalacao");
        }
    }
}
