/*
 * Maps TipoPapelImpressora onto arquivo.tipopapelimpressora for Entity Framework 6, with an
 * application-assigned key and required dtinc, dtAlt, usuarioInclusao and altura columns. The
 * class is internal, so only its own assembly can construct it.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using Model.Arquivo.Entradas;
using Model.Import.WF.PosicoesRota;

namespace DAL.Mapping.Arquivo
{
    // Mapeamento da classe TipoPapelImpressora
    internal class TipoPapelImpressoraMap : EntityTypeConfiguration<Model.Arquivo.TipoPapelImpressora>, IMapping
    {
        public TipoPapelImpressoraMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("tipopapelimpressora", "arquivo");
            // No database generation, so each new row needs a unique id set before SaveChanges.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None); ;
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt").IsRequired();
            this.Property(t => t.usuarioInclusao).HasColumnName("usuarioinclusao").IsRequired(); ;
            this.Property(t => t.nome).HasColumnName("nome");
            this.Property(t => t.altura).HasColumnName("altura").IsRequired(); ;
            // Unlike altura, largura and customizado aren't marked required, so their nullability
            // follows their property types.
            this.Property(t => t.largura).HasColumnName("largura"); ;
            this.Property(t => t.customizado).HasColumnName("customizado"); ;
        }
    }
}
