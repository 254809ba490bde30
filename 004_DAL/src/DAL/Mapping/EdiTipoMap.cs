/*
 * Maps EdiTipo to public.editipo for Entity Framework 6, keyed by grupo, empresa and codigo, so
 * the same codigo can appear once per grupo and empresa pair. Every property is a scalar column.
 * sequenciaEdiExportacao is stored as a plain value, with no navigation or foreign key configured
 * here. EF validation checks the length limits on tipo, descricao, versao and delimitadorValores
 * when saving.
 */
namespace DAL.Mapping
{
    using System.Data.Entity.ModelConfiguration;
    using Model;

    public class EdiTipoMap : EntityTypeConfiguration<EdiTipo>, Base.IMapping
    {
        public EdiTipoMap()
        {
            // Primary Key
            this.HasKey(t => new { t.grupo, t.empresa, t.codigo });

            // Table & Column Mappings
            this.ToTable("editipo", "public");
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.codigo).HasColumnName("codigo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.tipo).HasColumnName("tipo").HasMaxLength(5);
            this.Property(t => t.descricao).HasColumnName("descricao").HasMaxLength(200);
            this.Property(t => t.versao).HasColumnName("versao").HasMaxLength(5);
            this.Property(t => t.dtVersao).HasColumnName("dtversao");
            this.Property(t => t.observacao).HasColumnName("observacao");
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            this.Property(t => t.nomeFuncaoConverter).HasColumnName("nomefuncaoconverter");
            // For a string property, IsRequired makes a null value fail validation; for a
            // non-nullable value type it adds no further check.
            this.Property(t => t.numeroEnderecoCampoSeparado).HasColumnName("numeroenderecocamposeparado").IsRequired();
            this.Property(t => t.estruturaDados).HasColumnName("estruturadados");
            this.Property(t => t.removercabecalho).HasColumnName("removercabecalho");
            // The value delimiter allows up to ten characters, wider than the three allowed for
            // EdiExportacao.delimitador.
            this.Property(t => t.delimitadorValores).HasColumnName("delimitadorvalores").HasMaxLength(10);
            this.Property(t => t.arquivoEstruturado).HasColumnName("arquivoestruturado").IsRequired();
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            this.Property(t => t.sequenciaEdiExportacao).HasColumnName("sequenciaediexportacao");
        }
    }
}
