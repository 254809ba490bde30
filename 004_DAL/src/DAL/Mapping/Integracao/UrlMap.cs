using DAL.Mapping.Base;
using Model.Integracao;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Integracao {

    /// <summary>
    /// Mapeia a entidade de url da tabela integracao.url para o objeto Url
    /// </summary>
    public class UrlMap : EntityTypeConfiguration<Url>, IMapping {
        /// <summary>
        /// Mapeia o objeto Url
        /// </summary>
        public UrlMap() {
            // Primary Key
            this.HasKey(t => t.id);

            this.ToTable("url", "integracao");

            // Ids are assigned by the application, not the database, and inserting a duplicate id
            // fails at the key constraint.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");

            this.Property(t => t.tipo).HasColumnName("tipo");
            this.Property(t => t.ambiente).HasColumnName("ambiente").IsRequired();
            // idcadastrointegracao and ambiente must have a value; tipo and url may be null.
            this.Property(t => t.idCadastroIntegracao_id).HasColumnName("idcadastrointegracao").IsRequired();
            this.Property(t => t.url).HasColumnName("url");
        }
    }
}
