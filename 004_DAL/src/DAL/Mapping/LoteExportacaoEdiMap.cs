/*
 * Maps the LoteExportacaoEdi entity to table loteexportacaoedi in schema public, keyed by grupo,
 * empresa and sequencia, all supplied by the application. Its key is the principal side of the
 * relationship set up in LoteExportacaoEdiLogMap, whose foreign key lists the same three columns
 * in the same order. Besides column names, the configuration marks which columns are required and
 * caps two text columns.
 */
namespace DAL.Mapping
{
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.ModelConfiguration;
    using DAL.Mapping.Base;
    using Model;

    public class LoteExportacaoEdiMap : EntityTypeConfiguration<LoteExportacaoEdi>, IMapping
    {
        public LoteExportacaoEdiMap()
        {
            // The property is empresa_id but its column is empresa; the log entity names the
            // matching property empresa, and EF pairs the two by key position, not by name.
            this.HasKey(t => new { t.grupo, t.empresa_id, t.sequencia });

            this.ToTable("loteexportacaoedi", "public");
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.empresa_id).HasColumnName("empresa").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            // IsRequired on filial, unidade, usuarioinclusao, origem and tipogeracao makes EF
            // treat these columns as not nullable and reject a null in any of them when saving.
            this.Property(t => t.filial).HasColumnName("filial").IsRequired();
            this.Property(t => t.unidade_id).HasColumnName("unidade").IsRequired();
            this.Property(t => t.usuarioInclusao_id).HasColumnName("usuarioinclusao").IsRequired();
            this.Property(t => t.cnpjCpfCodigo_id).HasColumnName("cnpjcpfcodigo").HasMaxLength(20);
            this.Property(t => t.ediTipo_id).HasColumnName("editipo");
            // nomearquivo allows up to 255 characters and cnpjcpfcodigo up to 20.
            this.Property(t => t.nomeArquivo).HasColumnName("nomearquivo").HasMaxLength(255);
            this.Property(t => t.tamanhoArquivo).HasColumnName("tamanhoarquivo");
            this.Property(t => t.dtArquivo).HasColumnName("dtarquivo");
            this.Property(t => t.diretorioDestino).HasColumnName("diretoriodestino");
            this.Property(t => t.ediExportacao_id).HasColumnName("ediexportacao");
            // The three EdiAutomatico columns and sequenciaediautomaticolog are mapped as plain
            // values; no relationship is configured for them in this class.
            this.Property(t => t.grupoEdiAutomatico).HasColumnName("grupoediautomatico");
            this.Property(t => t.empresaEdiAutomatico).HasColumnName("empresaediautomatico");
            this.Property(t => t.sequenciaEdiAutomatico).HasColumnName("sequenciaediautomatico");
            this.Property(t => t.sequenciaEdiAutomaticoLog_id).HasColumnName("sequenciaediautomaticolog");
            this.Property(t => t.origem).HasColumnName("origem").IsRequired();
            this.Property(t => t.observacao).HasColumnName("observacao");
            this.Property(t => t.tipoGeracao).HasColumnName("tipogeracao").IsRequired();
            this.Property(t => t.tipoArquivo).HasColumnName("tipoarquivo");
            this.Property(t => t.situacao).HasColumnName("situacao");
            this.Property(t => t.versaoEdiExportacao).HasColumnName("versaoediexportacao");
        }
    }
}
