/*
 * Maps the route entity onto table public.trajeto for Entity Framework 6. The constructor declares
 * a three-part key and gives every property an explicit lowercase column name. It sets length
 * limits on text fields and marks four columns required. No relations are configured, so columns
 * such as country, cost center and address references are stored as plain values without
 * navigation or EF-enforced foreign keys.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class TrajetoMap : EntityTypeConfiguration<Trajeto>, IMapping
    {
        // COLUMNS
        public TrajetoMap()
        {
            // A route is identified by group, company and code together. Two companies can reuse
            // the same codigo because the other key parts keep the rows apart.
            HasKey(t => new { t.grupo_id, t.empresa, t.codigo});
            ToTable("trajeto", "public");


            // All three key parts use DatabaseGeneratedOption.None, so EF sends the values set on
            // the object. A new route saved with any part left at its default is stored with that
            // default.
            this.Property(t => t.grupo_id)
          .HasColumnName("grupo")
          .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.empresa)
          .HasColumnName("empresa")
          .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.codigo)
          .HasColumnName("codigo")
          .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc)
          .HasColumnName("dtinc");
            this.Property(t => t.dtAlt)
          .HasColumnName("dtalt");
            this.Property(t => t.ativoInativo)
          .HasColumnName("ativoinativo");
            this.Property(t => t.descricao)
          .HasColumnName("descricao")
          .HasMaxLength(80);
            // Origin and destination country and state are each limited to 3 characters and cities
            // to 65. EF validates these limits when saving, so longer strings fail instead of
            // being cut short.
            this.Property(t => t.paisOrigem_id)
          .HasColumnName("paisorigem")
          .HasMaxLength(3);
            this.Property(t => t.ufOrigem)
          .HasColumnName("uforigem")
          .HasMaxLength(3);
            this.Property(t => t.cidadeOrigem)
          .HasColumnName("cidadeorigem")
          .HasMaxLength(65);
            this.Property(t => t.paisDestino_id)
          .HasColumnName("paisdestino")
          .HasMaxLength(3);
            this.Property(t => t.ufDestino)
          .HasColumnName("ufdestino")
          .HasMaxLength(3);
            this.Property(t => t.cidadeDestino)
          .HasColumnName("cidadedestino")
          .HasMaxLength(65);
            this.Property(t => t.extensao)
          .HasColumnName("extensao");
            // Column names are given explicitly because EF6 would otherwise use the property name
            // as written. For example, quantidadeHorasPreviStas would not match the column
            // quantidadehorasprevistas.
            this.Property(t => t.quantidadeHorasPreviStas)
          .HasColumnName("quantidadehorasprevistas");
            this.Property(t => t.quantidadeHorasParado)
          .HasColumnName("quantidadehorasparado");
            this.Property(t => t.quantidadeHorasTrajeto)
          .HasColumnName("quantidadehorastrajeto");
            this.Property(t => t.latitudeOrigem)
          .HasColumnName("latitudeorigem");
            this.Property(t => t.longitudeOrigem)
          .HasColumnName("longitudeorigem");
            this.Property(t => t.expresso)
          .HasColumnName("expresso");
            // permitirPercursoduplicado, verificartaxaocupAcaoEtag, trajetocIrcular and tipo are
            // the only members marked IsRequired in this mapping. EF treats them as NOT NULL.
            this.Property(t => t.permitirPercursoduplicado)
          .HasColumnName("permitirpercursoduplicado")
          .IsRequired();
            this.Property(t => t.dtinativo)
          .HasColumnName("dtinativo");
            this.Property(t => t.verificartaxaocupAcaoEtag)
          .HasColumnName("verificartaxaocupacaoetag")
          .IsRequired();
            this.Property(t => t.trajetocIrcular)
          .HasColumnName("trajetocircular")
          .IsRequired();
            this.Property(t => t.poligonoTrajeto)
          .HasColumnName("poligonotrajeto");
            this.Property(t => t.corhExaDecimalPoligonoTrajeto)
          .HasColumnName("corhexadecimalpoligonotrajeto");
            this.Property(t => t.corhExaDecimalTrajeto)
          .HasColumnName("corhexadecimaltrajeto");
            this.Property(t => t.situacao)
          .HasColumnName("situacao");
            this.Property(t => t.percAdiantamento)
          .HasColumnName("percadiantamento");
            this.Property(t => t.tipocercaEletronica)
          .HasColumnName("tipocercaeletronica");
            this.Property(t => t.raioMonitoramentoVeiculo)
          .HasColumnName("raiomonitoramentoveiculo");
            // Unlike TipoVeiculoCentroCustoMap, centroCusto here is only a scalar column, with no
            // relation to the cost center entity.
            this.Property(t => t.centroCusto)
          .HasColumnName("centrocusto");
            // The origin party is stored as three columns: a 20-character document or code, a link
            // value and an address sequence. The destination repeats the same pattern below.
            this.Property(t => t.cnpjCpfCodigoOrigem)
          .HasColumnName("cnpjcpfcodigoorigem")
          .HasMaxLength(20);
            this.Property(t => t.vinculoCnpjCpfCodigoOrigem)
          .HasColumnName("vinculocnpjcpfcodigoorigem");
            this.Property(t => t.sequenciaEnderecoOrigem)
          .HasColumnName("sequenciaenderecoorigem");
            this.Property(t => t.cnpjCpfCodigoDestino)
          .HasColumnName("cnpjcpfcodigodestino")
          .HasMaxLength(20);
            this.Property(t => t.vinculoCnpjCpfCodigoDestino)
          .HasColumnName("vinculocnpjcpfcodigodestino");
            this.Property(t => t.sequenciaEnderecoDestino)
          .HasColumnName("sequenciaenderecodestino");
            // tipo is required here, as it is in TipoVeiculoMap.
            this.Property(t => t.tipo)
          .HasColumnName("tipo")
          .IsRequired();

        }
    }
}
