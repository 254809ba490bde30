/*
 * Maps per-language message translations onto public.mensagemsistematraducao, with a three-part
 * key and two required links: one to a message by type and code, and one to a language.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class MensagemSistematraducaoMap : EntityTypeConfiguration<Model.MensagemSistematraducao>, IMapping
    {
        public MensagemSistematraducaoMap()
        {
            // The first two key columns also serve as the composite foreign key below, so each
            // message has at most one translation per language.
            this.HasKey(t => new { t.tipopropriedaDe_id, t.codigoMensagem, t.codigoIdioma_id });

            this.ToTable("mensagemsistematraducao", "public");
            this.Property(t => t.tipopropriedaDe_id).HasColumnName("tipopropriedade").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.codigoMensagem).HasColumnName("codigomensagem").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.codigoIdioma_id).HasColumnName("codigoidioma").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // IsRequired makes EF validation reject a null mensagem on save.
            this.Property(t => t.mensagem).HasColumnName("mensagem").IsRequired();
            this.Property(t => t.mensagemCliente).HasColumnName("mensagemcliente");

            // The two foreign key parts must match the principal's two-part key in the same order
            // and types, or model building fails.
            this.HasRequired(t => t.tipopropriedaDe)
                .WithMany(d => d.mensagemSistematraducao_codigoMensagem)
                .HasForeignKey(d => new { d.tipopropriedaDe_id, d.codigoMensagem });
            this.HasRequired(t => t.codigoIdioma)
                .WithMany(d => d.mensagemSistematraducao_codigoIdioma)
                .HasForeignKey(d => d.codigoIdioma_id);

        }
    }
}
