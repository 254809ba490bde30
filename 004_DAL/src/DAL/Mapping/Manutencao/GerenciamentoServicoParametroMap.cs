/*
 * Maps GerenciamentoServico_Parametro to manutencao.gerenciamentoservico_parametro with a
 * composite key of codigoservico and nomeparametro, so a service can hold at most one row for each
 * parameter name. Neither part of the key is generated by the database, so both must be filled in
 * before an insert.
 */
using Model.Manutencao;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping.Manutencao
{
    public class GerenciamentoServicoParametroMap : EntityTypeConfiguration<GerenciamentoServico_Parametro>, IMapping
    {
        public GerenciamentoServicoParametroMap()
        {
            // Chave primária
            this.HasKey(t => new { t.codigoservico, t.nomeparametro });

            // Configuração de tabela e schema
            this.ToTable("gerenciamentoservico_parametro", "manutencao");

            // Mapeamento de propriedades
            this.Property(t => t.codigoservico).HasColumnName("codigoservico").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // nomeparametro is part of the key and is also marked required, so a null name fails
            // validation before any insert.
            this.Property(t => t.nomeparametro).HasColumnName("nomeparametro").IsRequired();
            this.Property(t => t.descricaoparametro).HasColumnName("descricaoparametro");
            this.Property(t => t.formatoparametro).HasColumnName("formatoparametro").IsRequired();
            // valorparametro is optional, so a parameter row may be stored with no value at all.
            this.Property(t => t.valorparametro).HasColumnName("valorparametro");
            this.Property(t => t.visivel).HasColumnName("visivel").IsRequired();
            this.Property(t => t.lista).HasColumnName("lista").IsRequired();
            this.Property(t => t.agrupador).HasColumnName("agrupador");
        }
    }
}
