/*
 * Maps the Unidade entity to the "unidade" table in the "public" schema with Entity Framework's
 * fluent configuration, all of it set up in the constructor. It declares a four-part composite key
 * and gives each property its column name, most of them the lowercased property name. It also sets
 * string length limits and required flags, and links each row to its required filial through part
 * of that key.
 */
using Model;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class UnidadeMap : EntityTypeConfiguration<Unidade>, Base.IMapping
    {
        public UnidadeMap()
        {
            // chave primária
            HasKey(t => new { t.grupo, t.empresa, t.filial_id, t.codigo });


            // propriedades da tabela
            ToTable("unidade", "public");

            // The four key properties use DatabaseGeneratedOption.None, so EF expects no
            // database-generated values for them: the code must fill grupo, empresa, filial_id and
            // codigo before inserting a row.
            Property(t => t.grupo)
                .HasColumnName("grupo")
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);

            Property(t => t.empresa)
                .HasColumnName("empresa")
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);

            // The property name and the column name differ here ("filial_id" becomes "filial"), as
            // they do for cidade_id and distritoRegiao_id. This property is also the third part of
            // the foreign key configured at the end.
            Property(t => t.filial_id)
                .HasColumnName("filial")
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);

            Property(t => t.codigo)
                .HasColumnName("codigo")
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);

            // HasMaxLength limits are checked by EF validation on SaveChanges, so for example a
            // 61-character descricao is rejected before any SQL is sent.
            Property(t => t.descricao)
                .HasColumnName("descricao")
                .HasMaxLength(60);

            Property(t => t.ativoInativo)
                .HasColumnName("ativoinativo");

            Property(t => t.dtinc)
                .HasColumnName("dtinc");

            Property(t => t.dtAlt)
                .HasColumnName("dtalt");

            Property(t => t.cep)
                .HasColumnName("cep");

            Property(t => t.pais)
                .HasColumnName("pais")
                .HasMaxLength(3);

            Property(t => t.uf)
                .HasColumnName("uf")
                .HasMaxLength(3);

            // Because HasMaxLength is applied to cidade_id, it is a string holding up to 60
            // characters, even though its name ends in "_id". This mapping configures no relation
            // for it.
            Property(t => t.cidade_id)
                .HasColumnName("cidade")
                .HasMaxLength(60);

            Property(t => t.endereco)
                .HasColumnName("endereco")
                .HasMaxLength(60);

            Property(t => t.numero)
                .HasColumnName("numero");

            Property(t => t.complemento)
                .HasColumnName("complemento")
                .HasMaxLength(20);

            Property(t => t.bairro)
                .HasColumnName("bairro")
                .HasMaxLength(60);

            Property(t => t.fone)
                .HasColumnName("fone")
                .HasMaxLength(20);

            Property(t => t.fax)
                .HasColumnName("fax")
                .HasMaxLength(20);

            Property(t => t.celular)
                .HasColumnName("celular")
                .HasMaxLength(20);

            Property(t => t.email)
                .HasColumnName("email")
                .HasMaxLength(80);

            Property(t => t.nomeContaEmail)
                .HasColumnName("nomecontaemail")
                .HasMaxLength(255);

            Property(t => t.senhaContaEmail)
                .HasColumnName("senhacontaemail")
                .HasMaxLength(255);

            Property(t => t.servidorPop3)
                .HasColumnName("servidorpop3")
                .HasMaxLength(255);

            Property(t => t.servidorSmtp)
                .HasColumnName("servidorsmtp")
                .HasMaxLength(255);

            // IsRequired makes a null value fail validation, and the column is NOT NULL in a
            // schema EF generates; matriz and rotinaEnvioEmail below get the same rule.
            Property(t => t.autenticacaoSmtp)
                .HasColumnName("autenticacaosmtp")
                .IsRequired();

            Property(t => t.matriz)
                .HasColumnName("matriz")
                .IsRequired();

            Property(t => t.latitude)
                .HasColumnName("latitude");

            Property(t => t.longitude)
                .HasColumnName("longitude");

            Property(t => t.dtinativo)
                .HasColumnName("dtinativo");

            Property(t => t.servidorPop3Porta)
                .HasColumnName("servidorpop3porta");

            Property(t => t.servidorSmtpPorta)
                .HasColumnName("servidorsmtpporta");

            Property(t => t.autenticacaoSsl)
                .HasColumnName("autenticacaossl");

            Property(t => t.rotinaEnvioEmail)
                .HasColumnName("rotinaenvioemail")
                .IsRequired();

            Property(t => t.poligonoAlvo)
                .HasColumnName("poligonoalvo");

            // Like cidade_id, this "_id" property is only a plain column of up to 3 characters
            // here, with no navigation or foreign key configured in this mapping.
            Property(t => t.distritoRegiao_id)
                .HasColumnName("distritoregiao")
                .HasMaxLength(3);

            Property(t => t.tipoLogradouro)
                .HasColumnName("tipologradouro");

            Property(t => t.situacaoeSocial)
                .HasColumnName("situacaoesocial");


            // relações
            HasRequired(t => t.filial)
                .WithMany(d => d.unidade_filial)
                .HasForeignKey(d => new { d.grupo, d.empresa, d.filial_id });
        }
    }
}
