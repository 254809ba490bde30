/*
 * Maps imported XML files to integracao.xmlimportacaonfse. Each file must belong to one
 * integration registration, and its XML content, situation and inclusion date must be present; the
 * file name is optional.
 */
using DAL.Mapping.Base;
using Model.Integracao;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Integracao {

    /// <summary>
    /// Mapeia a entidade de integracao da tabela integracao.xmlimportacaonfse para o objeto XmlImportacaoNfse
    /// </summary>
    public class XmlImportacaoNfseMap : EntityTypeConfiguration<XmlImportacaoNfse>, IMapping {
        
        public XmlImportacaoNfseMap() {

            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("xmlimportacaonfse", "integracao");

            // The database does not generate id, so it must be assigned before insert.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.idCadastroIntegracao_id).HasColumnName("idcadastrointegracao");
            this.Property(t => t.nomeArquivo).HasColumnName("nomearquivo");
            this.Property(t => t.xmlArquivo).HasColumnName("xmlarquivo").IsRequired();
            this.Property(t => t.situacao).HasColumnName("situacao").IsRequired();
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");

            // Required relationship: a row can only be saved with a registration set through
            // idCadastroIntegracao_id, and the registration lists its files in
            // xmlImportacaoNfse_idCadastroIntegracao.
            this.HasRequired(t => t.idCadastroIntegracao).WithMany(d => d.xmlImportacaoNfse_idCadastroIntegracao).HasForeignKey(t => t.idCadastroIntegracao_id);
        }
    }
}
