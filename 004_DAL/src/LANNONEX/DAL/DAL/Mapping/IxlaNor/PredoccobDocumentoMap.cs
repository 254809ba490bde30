/*
 * Maps PredoccobDocumento to ixlanor.predoccob_documento, with an id key the application assigns.
 * Each document belongs to exactly one PreDoccob through the required navigation idPredoccob,
 * whose foreign key idPredoccob_id is stored in the column idpredoccob. PreDoccob exposes the
 * other side as the collection predoccobDocumento_idPredoccob.
 */
using Model.ImportacaoModelo;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping.IxlaNor
{
    public class PredoccobDocumentoMap : EntityTypeConfiguration<PredoccobDocumento>, IMapping
    {
        public PredoccobDocumentoMap()
        {
            // Chave primária
            this.HasKey(t => t.id);

            // Configuração de tabela e schema
            this.ToTable("predoccob_documento", "ixlanor");

            // Mapeamento de propriedades
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // Because idPredoccob_id is both required and declared as the foreign key, a document
            // cannot be saved without a parent. The parent can be given either by this id or by
            // the idPredoccob navigation.
            this.Property(t => t.idPredoccob_id).HasColumnName("idpredoccob").IsRequired();
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.numero).HasColumnName("numero").IsRequired();
            this.Property(t => t.cnpjEmissor).HasColumnName("cnpjemissor");
            this.Property(t => t.dtEmissao).HasColumnName("dtemissao");
            // chaveAcesso is limited to 44 characters, and a longer value fails EF validation on
            // SaveChanges.
            this.Property(t => t.chaveAcesso).HasColumnName("chaveacesso").HasMaxLength(44);
            this.Property(t => t.valor).HasColumnName("valor");

            // Relacionamento
            this.HasRequired(t => t.idPredoccob)
                .WithMany(d => d.predoccobDocumento_idPredoccob)
                .HasForeignKey(d => d.idPredoccob_id);
        }
    }
}
