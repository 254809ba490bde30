/*
 * Maps the ArquivoBinario entity to arquivo.arquivobinario, giving each configured property a
 * lowercase column name and adding length or required limits to some text columns.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Arquivo
{
    public class ArquivoBinarioMap : EntityTypeConfiguration<ArquivoBinario>, IMapping
    {
        public ArquivoBinarioMap()
        {
            // id is an identity column: the database supplies it on insert and EF writes it back
            // onto the entity.
            HasKey(t => t.id)
                .Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            ToTable("arquivobinario", "arquivo");

            Property(t => t.processo).HasColumnName("processo");
            Property(t => t.tipoDocumento).HasColumnName("tipodocumento");
            Property(t => t.grupo).HasColumnName("grupo");
            Property(t => t.empresa).HasColumnName("empresa");
            Property(t => t.filial).HasColumnName("filial");
            Property(t => t.unidade).HasColumnName("unidade");
            Property(t => t.diferenciadorNumero).HasColumnName("diferenciadornumero");
            Property(t => t.serie).HasColumnName("serie");
            Property(t => t.numeroSequencia).HasColumnName("numerosequencia");
            // With HasMaxLength(20), EF validation rejects a longer cnpjCpfCodigoEmissor before
            // SaveChanges sends it, and a generated schema sizes the column to 20.
            Property(t => t.cnpjCpfCodigoEmissor).HasColumnName("cnpjcpfcodigoemissor")
                                                 .HasMaxLength(20);
            Property(t => t.dtEmissao).HasColumnName("dtemissao");
            // nomeArquivo is the one text column here that is both required and bounded, so a null
            // name or one longer than 255 characters fails validation.
            Property(t => t.nomeArquivo).HasColumnName("nomearquivo")
                                        .HasMaxLength(255)
                                        .IsRequired();
            Property(t => t.extensao).HasColumnName("extensao")
                                     .HasMaxLength(20);

            // The storage path, file content and storage configuration columns get only a column
            // name here, with no length or required rule.
            Property(t => t.caminhoarmazenamento).HasColumnName("caminhoarmazenamento");
            Property(t => t.conteudoArquivo).HasColumnName("conteudoarquivo");
            Property(t => t.idconfiguracaoarmazenamento).HasColumnName("idconfiguracaoarmazenamento");
            Property(t => t.tipoarmazenamento).HasColumnName("tipoarmazenamento");

            Property(t => t.tamanho).HasColumnName("tamanho");
            Property(t => t.altura).HasColumnName("altura");
            Property(t => t.largura).HasColumnName("largura");

            Property(t => t.observacao).HasColumnName("observacao");
            Property(t => t.tipoinclusao).HasColumnName("tipoinclusao");
            // dtinc is required, while tamanho, altura, largura and the other descriptive columns
            // above it stay optional.
            Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();

            // The property tipoArquivo_id is stored in column tipoarquivo, without the _id suffix,
            // so SQL written against the table must use that column name.
            Property(t => t.tipoArquivo_id).HasColumnName("tipoarquivo");
        }
    }
}
