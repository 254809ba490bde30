/*
 * Maps the integration registration entity to integracao.cadastrointegracao, giving each
 * camel-case property its lowercase column. The key is assigned by the application, not the
 * database. Group, company, branch, unit, CNPJ, password, integration type and environment must be
 * present, while user, token and carrier code may be left empty.
 */
using DAL.Mapping.Base;
using Model.Integracao;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Integracao {

    /// <summary>
    /// Mapeia a entidade de cadastro integracao da tabela integracao.cadastroIntegracao para o objeto CadastroIntegracao
    /// </summary>
    public class CadastroIntegracaoMap : EntityTypeConfiguration<CadastroIntegracao>, IMapping {

        public CadastroIntegracaoMap() {
            HasKey(t => t.id);
            ToTable("cadastrointegracao", "integracao");

            // DatabaseGeneratedOption.None means the database does not create id, so the caller
            // must set a unique value before inserting; two new rows with the same value would
            // break the key.
            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.dtinativo).HasColumnName("dtinativo");

            Property(t => t.ativoInativo).HasColumnName("ativoinativo").IsRequired();
            Property(t => t.grupo).HasColumnName("grupo").IsRequired();
            Property(t => t.empresa).HasColumnName("empresa").IsRequired();
            Property(t => t.filial).HasColumnName("filial").IsRequired();
            Property(t => t.unidade).HasColumnName("unidade").IsRequired();
            // Besides being required, the CNPJ is capped at 20 characters, and EF validation
            // rejects a longer value when saving.
            Property(t => t.cnpj).HasColumnName("cnpj").IsRequired().HasMaxLength(20);
            Property(t => t.usuario).HasColumnName("usuario");
            Property(t => t.senha).HasColumnName("senha").IsRequired();
            Property(t => t.token).HasColumnName("token");
            Property(t => t.tipoIntegracao).HasColumnName("tipointegracao").IsRequired();
            Property(t => t.ambiente).HasColumnName("ambiente").IsRequired();
            Property(t => t.codigoTransportadora).HasColumnName("codigotransportadora");
        }
    }
}
