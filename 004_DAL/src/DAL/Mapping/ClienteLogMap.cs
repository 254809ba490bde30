/*
 * Maps ClienteLog to table cliente_log in schema public for Entity Framework and links each entry
 * to a Cliente. Only the key, idcliente, codigoservico, datahora and tipolog are marked required,
 * and the remaining columns carry no IsRequired, so their nullability follows their property
 * types.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class ClienteLogMap : EntityTypeConfiguration<ClienteLog>, IMapping
    {
        public ClienteLogMap()
        {
            // The key id is Identity-generated, so each new entry gets its id from the database on
            // insert.
            HasKey(t => t.id);
            ToTable("cliente_log", "public");

            #region Propriedades
            // Primary Key
            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            // Foreign Key
            Property(t => t.idCliente_id).HasColumnName("idcliente").IsRequired();
            // Columns
            Property(t => t.codigoServico).HasColumnName("codigoservico").IsRequired();
            Property(t => t.dataHora).HasColumnName("datahora").IsRequired();
            Property(t => t.tipoLog).HasColumnName("tipolog").IsRequired();
            Property(t => t.rotina).HasColumnName("rotina");
            Property(t => t.mensagem).HasColumnName("mensagem");
            Property(t => t.contexto).HasColumnName("contexto");
            Property(t => t.tipoDocumento).HasColumnName("tipodocumento");
            Property(t => t.grupo).HasColumnName("grupo");
            Property(t => t.empresa).HasColumnName("empresa");
            Property(t => t.filial).HasColumnName("filial");
            Property(t => t.unidade).HasColumnName("unidade");
            Property(t => t.diferenciadorNumero).HasColumnName("diferenciadornumero");
            Property(t => t.serie).HasColumnName("serie");
            Property(t => t.numeroSequencia).HasColumnName("numerosequencia");
            Property(t => t.cnpjCpfCodigoEmissor).HasColumnName("cnpjcpfcodigoemissor");
            Property(t => t.dtEmissao).HasColumnName("dtemissao");
            Property(t => t.usuarioSistema).HasColumnName("usuariosistema");
            Property(t => t.computador).HasColumnName("computador");
            Property(t => t.chaveAcesso).HasColumnName("chaveacesso");
            // This column name adds an underscore that the property name lacks. Because every
            // column name here is given explicitly, renaming a property does not change the column
            // it maps to.
            Property(t => t.seqGerarDocumentoAutomatico).HasColumnName("seq_gerardocumentoautomatico");

            #endregion

            #region Relacionamentos

            // This is a required many-to-one to Cliente through idCliente_id, and on the Cliente
            // side it appears as clienteLog_idCliente.
            HasRequired(t => t.idCliente)
                .WithMany(t => t.clienteLog_idCliente)
                .HasForeignKey(d => d.idCliente_id);
            #endregion

        }

    }
}
