/*
 * Configures how Entity Framework 6 maps NotaFiscalSimplesTemporaria onto the
 * public.notafiscalsimples_temporaria table, with each property going to a lower-case column of
 * the same name. The constructor does all the work. It sets the key, the table and the per-column
 * rules for length, requiredness and key generation, and EF applies these when it builds the
 * model.
 */
using System.Data.Entity.ModelConfiguration;
using Model;

namespace DAL.Mapping
{
    public class NotaFiscalSimplesTemporariaMap : EntityTypeConfiguration<NotaFiscalSimplesTemporaria>, Base.IMapping
    {
        public NotaFiscalSimplesTemporariaMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Table & Column Mappings
            this.ToTable("notafiscalsimples_temporaria", "public");
            // With generation set to None, EF sends whatever id the caller has set on insert and
            // does not expect the database to return one. A new row whose id is left at its
            // default value is inserted with that value, so two such rows collide on the key.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.mediaconsumo).HasColumnName("mediaconsumo");
            this.Property(t => t.dtemissao).HasColumnName("dtemissao");
            this.Property(t => t.diferencamarcador).HasColumnName("diferencamarcador");
            this.Property(t => t.marcador).HasColumnName("marcador");
            this.Property(t => t.numero).HasColumnName("numero");
            // The max lengths here and below, such as 7 for veiculo and 3 for pais and uf, go into
            // EF's model. When save-time validation is enabled, a longer string fails validation
            // before it reaches the database, so these limits should agree with the real column
            // sizes.
            this.Property(t => t.motorista).HasColumnName("motorista").HasMaxLength(20);
            this.Property(t => t.veiculo).HasColumnName("veiculo").HasMaxLength(7);
            this.Property(t => t.quantidadetotalcombustivel).HasColumnName("quantidadetotalcombustivel");
            this.Property(t => t.valortotal).HasColumnName("valortotal");
            this.Property(t => t.revisarcadastro).HasColumnName("revisarcadastro");
            this.Property(t => t.cnpjfornecedor).HasColumnName("cnpjfornecedor");
            this.Property(t => t.situacao).HasColumnName("situacao");
            this.Property(t => t.pais).HasColumnName("pais").HasMaxLength(3);
            this.Property(t => t.cidade).HasColumnName("cidade").HasMaxLength(65);
            this.Property(t => t.bairro).HasColumnName("bairro").HasMaxLength(60);
            this.Property(t => t.uf).HasColumnName("uf").HasMaxLength(3);
            this.Property(t => t.nomefantasia).HasColumnName("nomefantasia").HasMaxLength(40);
            this.Property(t => t.endereco).HasColumnName("endereco").HasMaxLength(60);
            this.Property(t => t.telefone).HasColumnName("telefone").HasMaxLength(20);
            // IsRequired marks these columns as non-nullable in the model. For a reference or
            // nullable type, a null value then fails validation on save; for a plain value type it
            // adds no check.
            this.Property(t => t.ixlanor).HasColumnName("ixlanor").IsRequired();
            this.Property(t => t.gerarparcela).HasColumnName("gerarparcela").IsRequired();
            this.Property(t => t.custoveiculo).HasColumnName("custoveiculo").IsRequired();
            this.Property(t => t.tiponotafiscal).HasColumnName("tiponotafiscal").IsRequired();
            this.Property(t => t.dtentrada).HasColumnName("dtentrada");
            this.Property(t => t.tipofrota).HasColumnName("tipofrota").IsRequired();
            this.Property(t => t.valorapagar).HasColumnName("valorapagar");
            this.Property(t => t.valordesconto).HasColumnName("valordesconto");
            this.Property(t => t.tipodocumento).HasColumnName("tipodocumento").IsRequired();
            this.Property(t => t.tipointegracao).HasColumnName("tipointegracao");
            this.Property(t => t.produto).HasColumnName("produto");
            this.Property(t => t.item).HasColumnName("item");
            this.Property(t => t.estabelecimento).HasColumnName("estabelecimento");
            this.Property(t => t.exigeconfirmacaointegracao).HasColumnName("exigeconfirmacaointegracao").IsRequired();
            this.Property(t => t.confirmadointegracao).HasColumnName("confirmadointegracao").IsRequired();
        }
    }
}
