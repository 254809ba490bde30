/*
 * Maps integration XML exchanges to integracao.xmlintegracao, keeping the sent XML, its type and
 * the returned XML, with a required inclusion date and a registration id.
 */
using DAL.Mapping.Base;
using Model.Integracao;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Integracao {

    /// <summary>
    /// Mapeia a entidade de integração da tabela integracao.xmlintegracao para o objeto XmlIntegracao
    /// </summary>
    public class XmlIntegracaoMap : EntityTypeConfiguration<XmlIntegracao>, IMapping {

        public XmlIntegracaoMap() {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("xmlintegracao", "integracao");

            // The database generates id; a value set before insert is not sent.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");

            this.Property(t => t.tipoXmlEnvio).HasColumnName("tipoxmlenvio");
            this.Property(t => t.xmlEnvio).HasColumnName("xmlenvio");
            this.Property(t => t.xmlRetorno).HasColumnName("xmlretorno");
            // Mapped only as a scalar column, with no navigation or relationship configured in
            // this class.
            this.Property(t => t.idCadastroIntegracao_id).HasColumnName("idcadastrointegracao");
        }
    }
}
