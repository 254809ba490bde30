/*
 * Maps PreDoccobFatura to table predoccob_fatura in schema ixlanor. Each row gets an
 * application-assigned id and a required link to its parent PreDoccob.
 */
using System.Data.Entity.ModelConfiguration;

using Model.ImportacaoModelo;
using DAL.Mapping.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Mapping
{
    public class PredoccobFaturaMap : EntityTypeConfiguration<PreDoccobFatura>, IMapping
    {
        public PredoccobFaturaMap()
        {
            //Chave Primária
            this.HasKey(t => t.id);

            // This table sits in schema ixlanor rather than public, so the schema name must match
            // the database.
            this.ToTable("predoccob_fatura", "ixlanor");

            // The database does not generate id; a unique value must be set before insert.
            this.Property(t => t.id).HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // idPredoccob_id is the foreign key of the required relationship configured at the
            // end, which links each fatura to one PreDoccob whose PreDoccobFatura collection lists
            // it.
            this.Property(t => t.idPredoccob_id).HasColumnName("idpredoccob");
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.numero).HasColumnName("numero");
            this.Property(t => t.dtEmissao).HasColumnName("dtemissao");
            this.Property(t => t.dtVencimento).HasColumnName("dtvencimento");
            this.Property(t => t.valorDocumento).HasColumnName("valordocumento");
            this.Property(t => t.vinculadoAcertoViagem).HasColumnName("vinculadoacertoviagem");

            // Relationships
            this.HasRequired(t => t.idPredoccob)
                .WithMany(t => t.PreDoccobFatura)
                .HasForeignKey(d => d.idPredoccob_id);

        }
    }
}
