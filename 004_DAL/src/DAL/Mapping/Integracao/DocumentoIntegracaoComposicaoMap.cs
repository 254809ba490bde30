/*
 * Maps the composition rows of an integration document to
 * integracao.documentointegracao_composicao, where each row belongs to exactly one parent
 * DocumentoIntegracao through the iddocumentointegracao column.
 */
using DAL.Mapping.Base;
using Model.Integracao;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Integracao {

    /// <summary>
    /// Mapeia a entidade de integração da tabela integracao.documentointegracao_composicao para o objeto DocumentoIntegracaoComposicao
    /// </summary>
    public class DocumentoIntegracaoComposicaoMap : EntityTypeConfiguration<DocumentoIntegracaoComposicao>, IMapping {
        /// <summary>
        /// Mapeia o objeto DocumentoIntegracaoComposicao
        /// </summary>
        public DocumentoIntegracaoComposicaoMap() {
            // Primary Key
            this.HasKey(t => t.id);

            this.ToTable("documentointegracao_composicao", "integracao");

            // Identity means the database assigns id on insert and EF reads it back, so a value
            // set before saving is not sent.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");

            this.Property(t => t.idDocumentoIntegracao_id).HasColumnName("iddocumentointegracao");
            this.Property(t => t.situacao).HasColumnName("situacao");
            this.Property(t => t.chaveAcesso).HasColumnName("chaveacesso").HasMaxLength(44);
            this.Property(t => t.tipoDocumento).HasColumnName("tipodocumento");

            // The relationship is required, so a row cannot be saved without a parent.
            // idDocumentoIntegracao_id, mapped above, serves as the foreign key, so EF does not
            // add a column of its own. The parent lists these rows in
            // documentoIntegracaoComposicao_idDocumento.
            this.HasRequired(t => t.idDocumentoIntegracao).WithMany(d => d.documentoIntegracaoComposicao_idDocumento).HasForeignKey(t => t.idDocumentoIntegracao_id);
        }
    }
}
