/*
 * Maps downloaded invoice records to integracao.notafiscalbaixada, storing the access key, invoice
 * number, protocol and a required situation against a registration id.
 */
using DAL.Mapping.Base;
using Model.Integracao;
using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Integracao {

    /// <summary>
    /// Mapeia a entidade de Nota Fiscal da tabela integracao.notaFiscalBaixada para o objeto NotaFiscalBaixada
    /// </summary>
    public class NotaFiscalBaixadaMap : EntityTypeConfiguration<NotaFiscalBaixada>, IMapping {

        public NotaFiscalBaixadaMap() {

            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("notafiscalbaixada", "integracao");
            // The database generates id on insert.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            // Mapped as a plain column with no relationship configured in this class.
            this.Property(t => t.idCadastroIntegracao_id).HasColumnName("idcadastrointegracao");
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");

            // Unlike the document tables, no length limit is set for this access key.
            this.Property(t => t.chaveAcesso).HasColumnName("chaveacesso");
            this.Property(t => t.numeroNotaFiscal).HasColumnName("numeronotafiscal");
            this.Property(t => t.situacao).HasColumnName("situacao").IsRequired();
            this.Property(t => t.protocolo).HasColumnName("protocolo");
        }
    }
}
