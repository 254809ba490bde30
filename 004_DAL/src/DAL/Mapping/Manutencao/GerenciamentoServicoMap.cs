/*
 * Maps the GerenciamentoServico entity to the table manutencao.gerenciamentoservico for Entity
 * Framework, keyed on codigoServico. Database generation is turned off for that key, so every new
 * row needs its codigoServico set before SaveChanges.
 */
using Model.Manutencao;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping.Manutencao
{
    public class GerenciamentoServicoMap : EntityTypeConfiguration<GerenciamentoServico>, IMapping
    {
        public GerenciamentoServicoMap()
        {
            // Chave primária
            this.HasKey(t => t.codigoServico);

            // Configuração de tabela e schema
            this.ToTable("gerenciamentoservico", "manutencao");

            // Mapeamento de propriedades
            this.Property(t => t.codigoServico).HasColumnName("codigoservico").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // nome, tipo and ativoInativo are marked required. They become NOT NULL columns in a
            // generated schema, and for reference types EF validation rejects a null value on
            // SaveChanges.
            this.Property(t => t.nome).HasColumnName("nome").IsRequired();
            this.Property(t => t.descricao).HasColumnName("descricao");
            this.Property(t => t.versao).HasColumnName("versao");
            this.Property(t => t.dtultiMaExecucao).HasColumnName("dtultimaexecucao");
            this.Property(t => t.tipo).HasColumnName("tipo").IsRequired();
            this.Property(t => t.status).HasColumnName("status");
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo").IsRequired();
            // dtinativo is optional, so this mapping does not tie it to the value of ativoInativo.
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
        }
    }
}
