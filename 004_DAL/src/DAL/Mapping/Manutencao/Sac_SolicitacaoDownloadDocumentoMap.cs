/*
 * Maps Sac_SolicitacaoDownloadDocumento to manutencao.sac_solicitacaodownloaddocumento. For each
 * of four files (XML, cancellation XML, document PDF and invoice PDF), it stores a required
 * situation column next to an optional file name and an optional content column. id is the key and
 * is assigned by the application, not the database.
 */
using Model.Manutencao;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping.Manutencao
{
    public class Sac_SolicitacaoDownloadDocumentoMap : EntityTypeConfiguration<Sac_SolicitacaoDownloadDocumento>, IMapping
    {
        public Sac_SolicitacaoDownloadDocumentoMap()
        {
            // Chave primária
            this.HasKey(t => t.id);

            // Configuração de tabela e schema
            this.ToTable("sac_solicitacaodownloaddocumento", "manutencao");

            // Mapeamento de propriedades
            this.Property(t => t.id).HasColumnName("id").IsRequired().HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // idsolicitacao is mapped only as a plain required column, so EF neither loads nor
            // checks any related row through it in this configuration.
            this.Property(t => t.idsolicitacao).HasColumnName("idsolicitacao").IsRequired();
            // All four situation columns are required, so every row must state a situation for
            // each file, even one that was never produced.
            this.Property(t => t.situacaoxml).HasColumnName("situacaoxml").IsRequired();
            this.Property(t => t.situacaoxmlcancelamento).HasColumnName("situacaoxmlcancelamento").IsRequired();
            this.Property(t => t.situacaopdf).HasColumnName("situacaopdf").IsRequired();
            this.Property(t => t.situacaofatura).HasColumnName("situacaofatura").IsRequired();
            // The file names are optional, so a row can exist before any name is known.
            this.Property(t => t.nomearquivoxml).HasColumnName("nomearquivoxml");
            this.Property(t => t.nomearquivoxmlcancelamento).HasColumnName("nomearquivoxmlcancelamento");
            this.Property(t => t.nomearquivopdfdocumento).HasColumnName("nomearquivopdfdocumento");
            this.Property(t => t.nomearquivopdffatura).HasColumnName("nomearquivopdffatura");
            // The content columns are optional too, so null content is allowed whatever the
            // matching situation column holds.
            this.Property(t => t.conteudoarquivoxml).HasColumnName("conteudoarquivoxml");
            this.Property(t => t.conteudoarquivoxmlcancelamento).HasColumnName("conteudoarquivoxmlcancelamento");
            this.Property(t => t.conteudoarquivopdfdocumento).HasColumnName("conteudoarquivopdfdocumento");
            this.Property(t => t.conteudoarquivopdffatura).HasColumnName("conteudoarquivopdffatura");
            // cnpjcpfcodigoemissor and cnpjcpfcodigopagadorfrete are optional and carry no length
            // limit in this mapping.
            this.Property(t => t.cnpjcpfcodigoemissor).HasColumnName("cnpjcpfcodigoemissor");
            this.Property(t => t.cnpjcpfcodigopagadorfrete).HasColumnName("cnpjcpfcodigopagadorfrete");
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
        }
    }
}
