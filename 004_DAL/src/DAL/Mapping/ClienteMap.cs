using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    /// <summary>
    /// Principal side of the required relationships configured in the ambiente, comando, log and
    /// servico maps.
    /// </summary>
    public class ClienteMap : EntityTypeConfiguration<Cliente>, IMapping
    {
        public ClienteMap()
        {
            HasKey(t => t.id);

            ToTable("cliente", "public");

            #region Propriedades
            // Primary Key

            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None); //independentemente da sua estratégia de geração de chave, mais tarde você terá que fornecer os valores das chaves corretas para esses campos.
            // Columns
            Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.ativoInativo).HasColumnName("ativoinativo").IsRequired();
            Property(t => t.nome).HasColumnName("nome").IsRequired();
            Property(t => t.usuario).HasColumnName("usuario").IsRequired();
            // usuario and senha are both mandatory, so a cliente cannot be saved without them.
            Property(t => t.senha).HasColumnName("senha").IsRequired();

            #endregion

        }

    }
}
