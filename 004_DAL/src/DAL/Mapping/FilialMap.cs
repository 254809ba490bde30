/*
 * Maps the Filial entity onto public.filial for Entity Framework, setting a three-part key, column
 * names, length limits and the required link from each row to its Empresa. Other mappings depend
 * on this key's shape: FilialParametroMap joins on grupo, empresa and filial in the same order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model;
namespace DAL.Mapping
{
    public class FilialMap : EntityTypeConfiguration<Filial>, IMapping
    {
        public FilialMap()
        {
            // Key order matters here. Foreign keys that reference Filial, such as the one in
            // FilialParametroMap, must list their columns in the order grupo, empresa, codigo.
            HasKey(t => new { t.grupo, t.empresa_id, t.codigo });
            ToTable("filial", "public");
            // The database generates none of the three key parts, so the caller must fill grupo,
            // empresa_id and codigo before inserting.
            Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.empresa_id).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.codigo).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            Property(t => t.digitoCnpj).HasColumnName("digitocnpj");
            Property(t => t.apelido).HasColumnName("apelido").HasMaxLength(20);
            Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            Property(t => t.cep).HasColumnName("cep");
            Property(t => t.pais).HasColumnName("pais").HasMaxLength(3);
            Property(t => t.uf).HasColumnName("uf").HasMaxLength(3);
            Property(t => t.cidade_id).HasColumnName("cidade").HasMaxLength(60);
            Property(t => t.endereco).HasColumnName("endereco").HasMaxLength(60);
            Property(t => t.numero).HasColumnName("numero");
            Property(t => t.complemento).HasColumnName("complemento").HasMaxLength(20);
            Property(t => t.dtinc).HasColumnName("dtinc");
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.inscricaoEstadual).HasColumnName("inscricaoestadual").HasMaxLength(15);
            Property(t => t.bairro).HasColumnName("bairro").HasMaxLength(60);
            Property(t => t.cnpj).HasColumnName("cnpj").HasMaxLength(20);
            Property(t => t.contato).HasColumnName("contato").HasMaxLength(30);
            Property(t => t.matriz).HasColumnName("matriz").IsRequired();
            Property(t => t.inscricaoMunicipal).HasColumnName("inscricaomunicipal").HasMaxLength(15);
            Property(t => t.numeroRntrc_id).HasColumnName("numerorntrc").HasMaxLength(14);
            Property(t => t.dtinativo).HasColumnName("dtinativo");
            Property(t => t.senhaTotem).HasColumnName("senhatotem");

            // The foreign key reuses grupo and empresa_id, which are also key parts, so a row's
            // Empresa is fixed by its own key. Moving a row to another Empresa therefore means
            // changing its key, which Entity Framework does not allow on a tracked entity.
            HasRequired(t => t.empresa)
                .WithMany(d => d.filial_empresa)
                .HasForeignKey(d => new { d.grupo, d.empresa_id });
         }
    }
}
