/*
 * Maps Sac_SolicitacaoDownload to manutencao.sac_solicitacaodownload, with id as a key the
 * application assigns. Each row carries a situation, a grupo and empresa, a user code, dates and
 * optional downloadable content.
 */
using Model.Manutencao;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping.Manutencao
{
    public class Sac_SolicitacaoDownloadMap : EntityTypeConfiguration<Sac_SolicitacaoDownload>, IMapping
    {
        public Sac_SolicitacaoDownloadMap()
        {
            // Chave primária
            this.HasKey(t => t.id);

            // Configuração de tabela e schema
            this.ToTable("sac_solicitacaodownload", "manutencao");

            // Mapeamento de propriedades
            this.Property(t => t.id).HasColumnName("id").IsRequired().HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.situacao).HasColumnName("situacao").IsRequired();
            this.Property(t => t.grupo).HasColumnName("grupo").IsRequired();
            this.Property(t => t.empresa).HasColumnName("empresa").IsRequired();
            this.Property(t => t.codigousuario).HasColumnName("codigousuario").IsRequired();
            // dtexpira and dtinc are required, so both dates must be set when the row is first
            // saved.
            this.Property(t => t.dtexpira).HasColumnName("dtexpira").IsRequired();
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            // dtconcluido is optional, so a row can be stored before any completion date exists.
            this.Property(t => t.dtconcluido).HasColumnName("dtconcluido");
            // conteudoarquivodownload may be null, so the mapping does not require any content to
            // be present.
            this.Property(t => t.conteudoarquivodownload).HasColumnName("conteudoarquivodownload");
        }
    }
}
