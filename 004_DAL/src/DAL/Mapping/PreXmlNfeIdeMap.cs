/*
 * Maps the identification block of a pre-imported NF-e (state, access key, note number and
 * emission date) onto public.prexmlnfe_ide, with each row linked to its PreXmlNfe parent.
 */
using Model.ImportacaoModelo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{   
    public class PreXmlNfeIdeMap : EntityTypeConfiguration<PreXmlNfeIde>, Base.IMapping
    {
        public PreXmlNfeIdeMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("prexmlnfe_ide", "public");

            // Unlike the recipient and sender tables, this key is not generated, so callers must
            // set id themselves before inserting.
            this.Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.idPreXmlNfe_id).HasColumnName("idprexmlnfe").IsRequired();
            this.Property(t => t.uf).HasColumnName("uf").HasMaxLength(2).IsRequired();
            // 44 matches the length of an NF-e access key. Longer values fail EF validation at
            // SaveChanges.
            this.Property(t => t.chaveAcesso).HasColumnName("chaveacesso").HasMaxLength(44);
            this.Property(t => t.numeroNotafisacal).HasColumnName("numeronotafisacal").IsRequired();
            this.Property(t => t.dtEmissao).HasColumnName("dtemissao").IsRequired();

            this.HasRequired(d => d.idPreXmlNfe)
                .WithMany(d => d.preXmlNfeIde)
                .HasForeignKey(d => d.idPreXmlNfe_id);
        }
    }
}
