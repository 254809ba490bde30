/*
 * Maps the unit-to-SSL-protocol records onto table public.unidade_sslprotocols for Entity
 * Framework 6. The mapping uses a single Id key and explicit lowercase column names.
 */
using Model;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using DAL.Mapping.Base;

namespace DAL.Mapping
{
    public class Unidade_SslProtocolsMap : EntityTypeConfiguration<Unidade_SslProtocols>, IMapping
    {
        // COLUMNS
        public Unidade_SslProtocolsMap()
        {
            // Only Id is the key. Grupo, Empresa, Filial and Unidade are ordinary columns, so one
            // unit can have several rows.
            HasKey(t => t.Id);
            ToTable("unidade_sslprotocols", "public");


            this.Property(t => t.Id)
          .HasColumnName("id")
          .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // For non-key properties, DatabaseGeneratedOption.None is EF's default. These values
            // are written exactly as set on the object.
            this.Property(t => t.Grupo)
          .HasColumnName("grupo")
          .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.Empresa)
          .HasColumnName("empresa")
          .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.Filial)
          .HasColumnName("filial")
          .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.Unidade)
          .HasColumnName("unidade")
          .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.Idsslprotocols)
          .HasColumnName("idsslprotocols")
          .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

        }
    }
}
