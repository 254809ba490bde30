/*
 * Maps ClienteComando to table cliente_comando in schema public for Entity Framework, with a
 * database-generated id and a required link to its Cliente.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class ClienteComandoMap : EntityTypeConfiguration<ClienteComando>, IMapping
    {
        public ClienteComandoMap()
        {
            HasKey(t => t.id);

            ToTable("cliente_comando", "public");

            #region Propriedades
            // Primary Key
            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            // Foreign Key
            Property(t => t.idCliente_id).HasColumnName("idcliente").IsRequired();
            // Columns
            Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            Property(t => t.dtAlt).HasColumnName("dtalt");
            // situacao and tipoComando are marked required, while comando and resultado are not,
            // so the nullability of the last two follows their property types.
            Property(t => t.situacao).HasColumnName("situacao").IsRequired();
            Property(t => t.tipoComando).HasColumnName("tipocomando").IsRequired();
            Property(t => t.comando).HasColumnName("comando");
            Property(t => t.resultado).HasColumnName("resultado");

            #endregion

            #region Relacionamentos
            // This is a required many-to-one to Cliente that uses the idcliente column configured
            // above as its foreign key, and the inverse collection on Cliente is
            // clienteComando_idCliente.
            HasRequired(t => t.idCliente)
                .WithMany(t => t.clienteComando_idCliente)
                .HasForeignKey(d => d.idCliente_id);
            #endregion

        }

    }
}
