/*
 * Maps ClienteServico to table cliente_servico in schema public for Entity Framework, with a
 * database-generated id and a required link to Cliente through idcliente.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class ClienteServicoMap : EntityTypeConfiguration<ClienteServico>, IMapping
    {
        public ClienteServicoMap()
        {
            HasKey(t => t.id);

            ToTable("cliente_servico", "public");

            #region Propriedades
            // Primary Key
            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            // Foreign Key
            Property(t => t.idCliente_id).HasColumnName("idcliente").IsRequired();
            // Columns
            Property(t => t.dtinc).HasColumnName("dtinc");
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.nomeServico).HasColumnName("nomeservico");
            // The property dtultiMaExecucao differs in case from its column dtultimaexecucao, and
            // HasColumnName fixes the column name so the property's spelling does not reach the
            // database.
            Property(t => t.dtultiMaExecucao).HasColumnName("dtultimaexecucao");
            // tipo, status and codigoServico are marked required, while dtinc here is not marked
            // required, unlike in ClienteAmbienteMap and ClienteComandoMap.
            Property(t => t.tipo).HasColumnName("tipo").IsRequired();
            Property(t => t.status).HasColumnName("status").IsRequired();
            Property(t => t.codigoServico).HasColumnName("codigoservico").IsRequired();
            Property(t => t.servicoComErro).HasColumnName("servicocomerro");
            Property(t => t.versao).HasColumnName("versao");

            #endregion

            #region Relacionamentos

            HasRequired(t => t.idCliente)
                .WithMany(t => t.clienteServico_idCliente)
                .HasForeignKey(d => d.idCliente_id);
            #endregion

        }

    }
}
