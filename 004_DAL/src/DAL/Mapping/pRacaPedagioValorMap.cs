/*
 * Maps PracaPedagioValor to public.pracapedagio_valor. Each row holds a set of valorPedagio
 * amounts dated by dtVigencia, with one column per named category: per Eixo, 2 to 4 Eixos, Carga 2
 * to 10 Eixos, and moto. The required relationship at the end links each row through
 * idpRacaPedagio_id to its PracaPedagio, whose pRacaPedagioValor_idpRacaPedagio collection lists
 * these rows. One praça can therefore hold many dated value rows.
 */
using System.Data.Entity.ModelConfiguration;
using Model;
using DAL.Mapping.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Mapping
{
    public class pRacaPedagioValorMap : EntityTypeConfiguration<PracaPedagioValor>, IMapping
    {
        public pRacaPedagioValorMap()
        {
            //Chave Primária
            this.HasKey(t => t.id);

            //Nome da Tabela
            this.ToTable("pracapedagio_valor", "public");

            // Generation is off, so code must set a unique id before saving a new row.
            this.Property(t => t.id).HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // idpRacaPedagio_id is the foreign key of the required relationship below. It must
            // hold the id of an existing PracaPedagio, because that relationship makes the parent
            // mandatory.
            this.Property(t => t.idpRacaPedagio_id).HasColumnName("idpracapedagio");
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            // The mapping adds no uniqueness on idpRacaPedagio_id plus dtVigencia, so this
            // configuration allows two rows for the same praça and date.
            this.Property(t => t.dtVigencia).HasColumnName("dtvigencia");
            this.Property(t => t.observacao).HasColumnName("observacao");
            // None of the amounts is marked required, so whether each column accepts null follows
            // its property type. Adding a category needs a new property, a new column and a new
            // line here.
            this.Property(t => t.valorPedagioEixo).HasColumnName("valorpedagioeixo");
            this.Property(t => t.valorPedagioVeiculo2Eixos).HasColumnName("valorpedagioveiculo2eixos");
            this.Property(t => t.valorPedagioVeiculo3Eixos).HasColumnName("valorpedagioveiculo3eixos");
            this.Property(t => t.valorPedagioVeiculo4Eixos).HasColumnName("valorpedagioveiculo4eixos");
            this.Property(t => t.valorPedagioVeiculoCarga2Eixos).HasColumnName("valorpedagioveiculocarga2eixos");
            this.Property(t => t.valorPedagioVeiculoCarga3Eixos).HasColumnName("valorpedagioveiculocarga3eixos");
            this.Property(t => t.valorPedagioVeiculoCarga4Eixos).HasColumnName("valorpedagioveiculocarga4eixos");
            this.Property(t => t.valorPedagioVeiculoCarga5Eixos).HasColumnName("valorpedagioveiculocarga5eixos");
            this.Property(t => t.valorPedagioVeiculoCarga6Eixos).HasColumnName("valorpedagioveiculocarga6eixos");
            this.Property(t => t.valorPedagioVeiculoCarga7Eixos).HasColumnName("valorpedagioveiculocarga7eixos");
            this.Property(t => t.valorPedagioVeiculoCarga8Eixos).HasColumnName("valorpedagioveiculocarga8eixos");
            this.Property(t => t.valorPedagioVeiculoCarga9Eixos).HasColumnName("valorpedagioveiculocarga9eixos");
            this.Property(t => t.valorPedagioVeiculoCarga10Eixos).HasColumnName("valorpedagioveiculocarga10eixos");
            this.Property(t => t.valorPedagiomoto).HasColumnName("valorpedagiomoto");

            // Relationships
            this.HasRequired(t => t.idpRacaPedagio)
                .WithMany(t => t.pRacaPedagioValor_idpRacaPedagio)
                .HasForeignKey(d => d.idpRacaPedagio_id);

        }
    }
}
