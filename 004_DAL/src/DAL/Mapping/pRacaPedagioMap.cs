/*
 * Maps PracaPedagio to table public.pracapedagio column by column, with an application-assigned id
 * as its only key. No relationship is declared in this map. The PracaPedagioValor map in this
 * document points at this entity and fills its pRacaPedagioValor_idpRacaPedagio collection. No
 * property is marked required, so each column's nullability follows the type of its property.
 */
using System.Data.Entity.ModelConfiguration;
using Model;
using DAL.Mapping.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Mapping
{
    public class pRacaPedagioMap : EntityTypeConfiguration<PracaPedagio>, IMapping
    {
        public pRacaPedagioMap()
        {
            //Chave Primária
            this.HasKey(t => t.id);

            //Nome da Tabela
            this.ToTable("pracapedagio", "public");

            // id is not generated by the database, so callers must assign a unique value before
            // inserting.
            this.Property(t => t.id).HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            // descricao is limited to 200 characters; each HasMaxLength call fixes the string size
            // the model expects for that column.
            this.Property(t => t.descricao).HasColumnName("descricao")
                .HasMaxLength(200);
            this.Property(t => t.nomeconcessionaria).HasColumnName("nomeconcessionaria");
            // pais and uf below are both capped at 3 characters.
            this.Property(t => t.pais).HasColumnName("pais")
                .HasMaxLength(3);
            this.Property(t => t.uf).HasColumnName("uf")
                .HasMaxLength(3);
            // cidade is capped at 65 characters and endereco below at 60.
            this.Property(t => t.cidade).HasColumnName("cidade")
                .HasMaxLength(65);
            this.Property(t => t.endereco).HasColumnName("endereco")
                .HasMaxLength(60);
            this.Property(t => t.numero).HasColumnName("numero");
            this.Property(t => t.latitude).HasColumnName("latitude");
            this.Property(t => t.longitude).HasColumnName("longitude");
            this.Property(t => t.poligonoAlvo).HasColumnName("poligonoalvo");
            this.Property(t => t.raio).HasColumnName("raio");
            this.Property(t => t.descricaoRodovia).HasColumnName("descricaorodovia");
            this.Property(t => t.kmLocalizacao).HasColumnName("kmlocalizacao");
            this.Property(t => t.observacao).HasColumnName("observacao");
            this.Property(t => t.idTrajetoBinario).HasColumnName("idtrajetobinario");
            // propriedaDeTrajetoBinario_id maps to column propriedadetrajetobinario as a plain
            // value. No relationship is declared for it here, so this map adds no link for it.
            this.Property(t => t.propriedaDeTrajetoBinario_id).HasColumnName("propriedadetrajetobinario");
            // The property sentIdounico is bound to column sentidounico by the explicit name given
            // here, so its casing on the class does not affect the column.
            this.Property(t => t.sentIdounico).HasColumnName("sentidounico");
            this.Property(t => t.situacao).HasColumnName("situacao");
            // latitudeEntrada/longitudeEntrada and latitudeSaida/longitudeSaida are stored as two
            // further coordinate pairs in their own columns, besides latitude and longitude above.
            this.Property(t => t.latitudeEntrada).HasColumnName("latitudeentrada");
            this.Property(t => t.longitudeEntrada).HasColumnName("longitudeentrada");
            this.Property(t => t.latitudeSaida).HasColumnName("latitudesaida");
            this.Property(t => t.longitudeSaida).HasColumnName("longitudesaida");
        }
    }
}
