/*
 * Tells Entity Framework how the FluxoProvisao entity is stored. It goes in table fluxoprovisao in
 * schema public, identified by grupo, empresa and sequencia together, with each property tied to
 * its lowercase column name. The constructor holds all of the configuration, so it only takes
 * effect once an instance is part of the model being built.
 */
namespace DAL.Mapping
{
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.ModelConfiguration;
    using DAL.Mapping.Base;
    using Model;

    public class FluxoProvisaoMap : EntityTypeConfiguration<FluxoProvisao>, IMapping
    {
        public FluxoProvisaoMap()
        {
            // Composite primary key: a row is unique only by the three values together, so (grupo
            // 1, empresa 2, sequencia 1) and (1, 2, 2) are two different rows. The order listed
            // here is the column order any composite foreign key to this entity would have to
            // follow.
            this.HasKey(t => new { t.grupo, t.empresa, t.sequencia });

            this.ToTable("fluxoprovisao", "public");
            // DatabaseGeneratedOption.None on each key part means EF inserts whatever value the
            // entity holds and never reads one back from the database, so the caller fills grupo,
            // empresa and sequencia itself.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // The _id properties here are mapped only as plain columns; this class configures no
            // navigation property or foreign key for them.
            this.Property(t => t.fluxoGrupo_id).HasColumnName("fluxogrupo");
            this.Property(t => t.fluxoSubGrupo_id).HasColumnName("fluxosubgrupo");
            this.Property(t => t.reduzido_id).HasColumnName("reduzido");
            this.Property(t => t.dt).HasColumnName("dt");
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.descricao).HasColumnName("descricao");
            this.Property(t => t.valorDebito).HasColumnName("valordebito");
            this.Property(t => t.valorCredito).HasColumnName("valorcredito");
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            this.Property(t => t.filial).HasColumnName("filial");
            this.Property(t => t.unidade_id).HasColumnName("unidade");
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            // The caller must pick a sequencia not yet used within the same grupo and empresa,
            // since EF will not ask the database for one.
            this.Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // These six properties map to columns whose names end in _old, as plain values with no
            // key or relationship configured.
            this.Property(t => t.tipoDocumentoOrigemOld).HasColumnName("tipodocumentoorigem_old");
            this.Property(t => t.grupoDocumentoOrigemOld).HasColumnName("grupodocumentoorigem_old");
            this.Property(t => t.empresaDocumentoOrigemOld).HasColumnName("empresadocumentoorigem_old");
            this.Property(t => t.filialDocumentoOrigemOld).HasColumnName("filialdocumentoorigem_old");
            this.Property(t => t.unidadeDocumentoOrigemOld).HasColumnName("unidadedocumentoorigem_old");
            this.Property(t => t.sequenciaDocumentoOrigemOld).HasColumnName("sequenciadocumentoorigem_old");
            // HasMaxLength(20) caps cnpjcpfcodigo at 20 characters in the model; the same limit is
            // repeated for cnpjcpfcodigodocumentobaixa below.
            this.Property(t => t.cnpjCpfCodigo).HasColumnName("cnpjcpfcodigo").HasMaxLength(20);
            this.Property(t => t.vinculo_id).HasColumnName("vinculo");
            this.Property(t => t.dtInicial).HasColumnName("dtinicial");
            this.Property(t => t.dtFinal).HasColumnName("dtfinal");
            this.Property(t => t.usuarioMark).HasColumnName("usuariomark");
            this.Property(t => t.dtBaixa).HasColumnName("dtbaixa");
            // The DocumentoBaixa columns form a group of plain values, with no relationship
            // configured in this class.
            this.Property(t => t.tipoDocumentoBaixa).HasColumnName("tipodocumentobaixa");
            this.Property(t => t.grupoDocumentoBaixa).HasColumnName("grupodocumentobaixa");
            this.Property(t => t.empresaDocumentoBaixa).HasColumnName("empresadocumentobaixa");
            this.Property(t => t.filialDocumentoBaixa).HasColumnName("filialdocumentobaixa");
            this.Property(t => t.unidadeDocumentoBaixa).HasColumnName("unidadedocumentobaixa");
            this.Property(t => t.cnpjCpfCodigoDocumentoBaixa).HasColumnName("cnpjcpfcodigodocumentobaixa").HasMaxLength(20);
            this.Property(t => t.dtEmissaoDocumentoBaixa).HasColumnName("dtemissaodocumentobaixa");
            this.Property(t => t.serieDocumentoBaixa).HasColumnName("seriedocumentobaixa");
            this.Property(t => t.numeroDocumentoBaixa).HasColumnName("numerodocumentobaixa");
            this.Property(t => t.situacao).HasColumnName("situacao");
        }
    }
}
