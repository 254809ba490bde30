/*
 * Maps the integration document entity to integracao.documentointegracao, giving each camel-case
 * property its lowercase column. Situation and the group, company, branch and unit fields are
 * required. Number, series, dates, value, plate and the sent data stay optional.
 */
using DAL.Mapping.Base;
using Model.Integracao;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Integracao {

    /// <summary>
    /// Mapeia a entidade de integração da tabela integracao.documentoIntegracao para o objeto DocumentoIntegração
    /// </summary>
    public class DocumentoIntegracaoMap : EntityTypeConfiguration<DocumentoIntegracao>, IMapping {
        /// <summary>
        /// Mapeia o objeto DocumentoIntegracao
        /// </summary>
        public DocumentoIntegracaoMap() {
            // Primary Key
            this.HasKey(t => t.id);

            this.ToTable("documentointegracao", "integracao");

            // The database generates id on insert and EF copies it onto the entity after
            // SaveChanges, so composition rows can reference it only after the parent is saved.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");

            this.Property(t => t.situacao).HasColumnName("situacao").IsRequired();
            this.Property(t => t.mensagem).HasColumnName("mensagem");
            this.Property(t => t.tipoDocumento).HasColumnName("tipodocumento");
            this.Property(t => t.grupo).HasColumnName("grupo").IsRequired();
            this.Property(t => t.empresa).HasColumnName("empresa").IsRequired();
            this.Property(t => t.filial).HasColumnName("filial").IsRequired();
            this.Property(t => t.unidade).HasColumnName("unidade").IsRequired();
            this.Property(t => t.diferenciadorNumero).HasColumnName("diferenciadornumero");
            this.Property(t => t.serie).HasColumnName("serie");
            this.Property(t => t.numero).HasColumnName("numero");
            // The access key is limited to 44 characters, the same limit set for this column in
            // the composition table.
            this.Property(t => t.chaveAcesso).HasColumnName("chaveacesso").HasMaxLength(44);
            this.Property(t => t.cnpjIntegracao).HasColumnName("cnpjintegracao");
            this.Property(t => t.placa).HasColumnName("placa");
            // Only the scalar registration id is mapped here; this class configures no navigation
            // or relationship for it.
            this.Property(t => t.idCadastroIntegracao_id).HasColumnName("idcadastrointegracao");
            this.Property(t => t.dtEmissao).HasColumnName("dtemissao");
            this.Property(t => t.dtAutorizacao).HasColumnName("dtautorizacao");
            this.Property(t => t.valor).HasColumnName("valor");

            this.Property(t => t.dadosEnvio).HasColumnName("dadosenvio");
        }
    }
}
