/*
 * Maps the ConfiguracaoArmazenamento entity to arquivo.configuracaoarmazenamento. Each property
 * gets an explicit column name; the type columns and the validation, user and active-state columns
 * are required, while the account, certificate, path and directory columns and the inactivation
 * and change dates are optional.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Arquivo
{
    public class ConfiguracaoArmazenamentoMap : EntityTypeConfiguration<ConfiguracaoArmazenamento>, IMapping
    {
        public ConfiguracaoArmazenamentoMap()
        {
            // id is an identity column, so the database assigns it on insert and EF reads it back
            // onto the entity.
            HasKey(t => t.id)
                .Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            ToTable("configuracaoarmazenamento","arquivo");

            // tipoarmazenamento and tipoautenticacaogoogleapi are both required, so a
            // configuration row cannot be saved without a value for each.
            Property(t => t.tipoarmazenamento).HasColumnName("tipoarmazenamento")
                                              .IsRequired();

            Property(t => t.tipoautenticacaogoogleapi).HasColumnName("tipoautenticacaogoogleapi")
                                                      .IsRequired();

            // The account, certificate, password, path and directory columns that follow have no
            // required flag or length limit in this map.
            Property(t => t.emailcontaservico).HasColumnName("emailcontaservico");

            Property(t => t.certificadodigital).HasColumnName("certificadodigital");

            Property(t => t.senhacertificadodigital).HasColumnName("senhacertificadodigital");

            Property(t => t.caminhoarmazenamento).HasColumnName("caminhoarmazenamento");

            Property(t => t.diretorioprincipal).HasColumnName("diretorioprincipal");

            Property(t => t.iddiretorioprincipal).HasColumnName("iddiretorioprincipal");

            // configuracaovalidada, codigousuario and ativoinativo are required as well, while
            // dtinativo and dtalt below them may be null.
            Property(t => t.configuracaovalidada).HasColumnName("configuracaovalidada")
                                                 .IsRequired();

            Property(t => t.codigousuario).HasColumnName("codigousuario")
                                          .IsRequired();

            Property(t => t.ativoinativo).HasColumnName("ativoinativo")
                                         .IsRequired();

            Property(t => t.dtinativo).HasColumnName("dtinativo");

            Property(t => t.dtalt).HasColumnName("dtalt");

            // dtinc is required; no column in this map sets a maximum length.
            Property(t => t.dtinc).HasColumnName("dtinc")
                                  .IsRequired();
        }
    }
}
