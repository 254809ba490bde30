/*
 * Maps IntegracaoEvneRa_coleta to manutencao.integracaoevnera_coleta. Each row holds a Situacao
 * and an optional MensagemRetorno for one record, identified by grupo, empresa, filial, unidade,
 * diferenciador, serie and numero, together with the JSON sent and received. Id is the key and is
 * not generated by the database.
 */
using Model.Manutencao;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping.Manutencao
{
    public class IntegracaoEvneRa_ColetaMap : EntityTypeConfiguration<IntegracaoEvneRa_coleta>, IMapping
    {
        public IntegracaoEvneRa_ColetaMap()
        {
            // Chave primária
            this.HasKey(t => t.Id);

            // Configuração de tabela e schema
            this.ToTable("integracaoevnera_coleta", "manutencao");

            // Mapeamento de propriedades
            this.Property(t => t.Id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.Situacao).HasColumnName("situacao").IsRequired();
            this.Property(t => t.MensagemRetorno).HasColumnName("mensagemretorno");
            this.Property(t => t.Grupo).HasColumnName("grupo").IsRequired();
            this.Property(t => t.Empresa).HasColumnName("empresa").IsRequired();
            this.Property(t => t.Filial).HasColumnName("filial").IsRequired();
            this.Property(t => t.Unidade).HasColumnName("unidade").IsRequired();
            // Grupo, Empresa, Filial, Unidade, DiferenciadorNumero, Serie and Numero are all
            // required, so a row cannot be saved without every part of that identification.
            this.Property(t => t.DiferenciadorNumero).HasColumnName("diferenciadornumero").IsRequired();
            this.Property(t => t.Serie).HasColumnName("serie").IsRequired();
            this.Property(t => t.Numero).HasColumnName("numero").IsRequired();
            // JsonEnvio and JsonRetorno are optional, so a row may be written with either of them
            // left null.
            this.Property(t => t.JsonEnvio).HasColumnName("jsonenvio");
            this.Property(t => t.JsonRetorno).HasColumnName("jsonretorno");
            // DtInc is required, while DtAlt may be null.
            this.Property(t => t.DtInc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.DtAlt).HasColumnName("dtalt");
        }
    }
}
