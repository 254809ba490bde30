/*
 * Maps the recipient (destinatario) data attached to a PreXmlNfe header onto
 * public.prexmlnfe_destinatario. The table has a database-generated key and a required link to its
 * parent row.
 */
using Model.ImportacaoModelo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class PreXmlNfeDestinatarioMap : EntityTypeConfiguration<PreXmlNfeDestinatario>, Base.IMapping
    {
        public PreXmlNfeDestinatarioMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("prexmlnfe_destinatario", "public");

            // With Identity, the database assigns id on insert and EF reads it back into the
            // entity after SaveChanges, so any id set beforehand is not used.
            this.Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.Property(t => t.idPreXmlNfe_id).HasColumnName("idprexmlnfe").IsRequired();
            this.Property(t => t.codigo).HasColumnName("codigo").IsRequired();
            this.Property(t => t.nome).HasColumnName("nome");
            // Several text columns carry limits that EF validates before saving: nomefantasia 40,
            // endereco and bairro 60, uf 3, telefone 20 and the two inscricao columns 15. The
            // model sets no limit on nome or nomemunicipio.
            this.Property(t => t.nomeFantasia).HasColumnName("nomefantasia").HasMaxLength(40);
            this.Property(t => t.endereco).HasColumnName("endereco").HasMaxLength(60);
            this.Property(t => t.numero).HasColumnName("numero");
            this.Property(t => t.bairro).HasColumnName("bairro").HasMaxLength(60);
            this.Property(t => t.codigoMunicipio).HasColumnName("codigomunicipio");
            this.Property(t => t.nomeMunicipio).HasColumnName("nomemunicipio");
            this.Property(t => t.uf).HasColumnName("uf").HasMaxLength(3);
            this.Property(t => t.cep).HasColumnName("cep");
            this.Property(t => t.codigoPais).HasColumnName("codigopais");
            this.Property(t => t.nomePais).HasColumnName("nomepais");
            this.Property(t => t.telefone).HasColumnName("telefone").HasMaxLength(20);
            this.Property(t => t.inscricaoEstadual).HasColumnName("inscricaoestadual").HasMaxLength(15);
            this.Property(t => t.inscricaoMunicipal).HasColumnName("inscricaomunicipal").HasMaxLength(15);
            this.Property(t => t.cnae).HasColumnName("cnae");

            // Every recipient must belong to exactly one PreXmlNfe. idPreXmlNfe_id is the foreign
            // key, and the parent reaches its recipients through the preXmlNfeDestinatario
            // collection.
            this.HasRequired(d => d.idPreXmlNfe)
                .WithMany(d => d.preXmlNfeDestinatario)
                .HasForeignKey(d => d.idPreXmlNfe_id);
        }
    }
}
