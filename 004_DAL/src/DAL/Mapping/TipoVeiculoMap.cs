/*
 * Maps the vehicle type entity onto table public.tipoveiculo for Entity Framework 6, with a single
 * application-supplied key and explicit lowercase column names.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class TipoVeiculoMap : EntityTypeConfiguration<TipoVeiculo>, IMapping
    {
        // COLUMNS
        public TipoVeiculoMap()
        {
            // codigo is the target of TipoVeiculoCentroCusto.tipoVeiculo_id. Its length of 5 and
            // its not-generated option must stay in step with that mapping.
            HasKey(t => t.codigo);
            ToTable("tipoveiculo", "public");


            this.Property(t => t.codigo)
          .HasColumnName("codigo")
          .HasMaxLength(5)
          .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.descricao)
          .HasColumnName("descricao")
          .HasMaxLength(50);
            this.Property(t => t.ativoInativo)
          .HasColumnName("ativoinativo");
            this.Property(t => t.dtinc)
          .HasColumnName("dtinc");
            this.Property(t => t.dtAlt)
          .HasColumnName("dtalt");
            this.Property(t => t.quantidadeEixos)
          .HasColumnName("quantidadeeixos");
            // IsRequired makes EF treat these columns as NOT NULL, which is stricter than the
            // optional columns around them.
            this.Property(t => t.tracao)
          .HasColumnName("tracao")
          .IsRequired();
            this.Property(t => t.reboca)
          .HasColumnName("reboca");
            this.Property(t => t.padrao)
          .HasColumnName("padrao");
            this.Property(t => t.reboqueObrigatorio)
          .HasColumnName("reboqueobrigatorio")
          .IsRequired();
            this.Property(t => t.tipo)
          .HasColumnName("tipo")
          .IsRequired();
            // dtinativo and ativoinativo are mapped independently. Nothing here ties one to the
            // other.
            this.Property(t => t.dtinativo)
          .HasColumnName("dtinativo");

        }
    }
}
