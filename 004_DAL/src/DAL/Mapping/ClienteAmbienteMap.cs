/*
 * Maps ClienteAmbiente to table cliente_ambiente in schema public for Entity Framework and ties
 * each row to its owning Cliente through the idcliente column.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class ClienteAmbienteMap : EntityTypeConfiguration<ClienteAmbiente>, IMapping
    {
        public ClienteAmbienteMap()
        {
            // The key id is Identity-generated, so EF leaves it out of the INSERT and reads the
            // database's value back into the entity after saving.
            HasKey(t => t.id);
            ToTable("cliente_ambiente", "public");

            #region Propriedades
            // Primary Key
            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Columns
            Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.ativoInativo).HasColumnName("ativoinativo").IsRequired();
            Property(t => t.idCliente_id).HasColumnName("idcliente");
            Property(t => t.tipoAmbiente).HasColumnName("tipoambiente");
            Property(t => t.versao).HasColumnName("versao");
            Property(t => t.release).HasColumnName("release");
            Property(t => t.subRelease).HasColumnName("subrelease");

            #endregion

            #region Relacionamentos
            // HasRequired with WithMany declares a required many-to-one, where each
            // ClienteAmbiente points to one Cliente and that Cliente lists it in
            // clienteAmbiente_idCliente, even though the idCliente_id property itself carries no
            // IsRequired.
            HasRequired(t => t.idCliente)
                .WithMany(t => t.clienteAmbiente_idCliente)
                .HasForeignKey(d => d.idCliente_id);
            #endregion

        }

    }
}
