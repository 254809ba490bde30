/*
 * Maps the EdiExportacao entity to the public.ediexportacao table for Entity Framework 6, using a
 * single-column key and flat scalar columns. No relationships are configured here:
 * tipoIntegracao_id and padraoEdi_id are mapped only as plain columns, and the link to the
 * parameter rows is configured from EdiExportacaoParametroMap. IsRequired and HasMaxLength shape
 * the model and the validation EF runs on SaveChanges. That validation throws before any SQL is
 * sent when a required string is null or a string is too long.
 */
namespace DAL.Mapping
{
    using System.Data.Entity.ModelConfiguration;
    using Model;

    public class EdiExportacaoMap : EntityTypeConfiguration<EdiExportacao>, Base.IMapping
    {
        public EdiExportacaoMap()
        {
            // Primary Key
            this.HasKey(t => t.sequencia);

            // Table & Column Mappings
            this.ToTable("ediexportacao", "public");
            // The database does not generate the key, so an insert must supply sequencia itself.
            this.Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.codigo).HasColumnName("codigo").IsRequired();
            this.Property(t => t.versao).HasColumnName("versao").IsRequired().HasMaxLength(7);
            this.Property(t => t.descricao).HasColumnName("descricao");
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.observacao).HasColumnName("observacao");
            this.Property(t => t.tipoEdi).HasColumnName("tipoedi").IsRequired();
            // The delimiter may hold up to three characters, so ";;" fits but a four-character
            // separator fails validation.
            this.Property(t => t.delimitador).HasColumnName("delimitador").HasMaxLength(3);
            this.Property(t => t.removerCaracteresEspeciais).HasColumnName("removercaracteresespeciais").IsRequired();
            this.Property(t => t.mascaraDataPadrao).HasColumnName("mascaradatapadrao");
            this.Property(t => t.delimitadorInicioFimRegistro).HasColumnName("delimitadoriniciofimregistro").IsRequired();
            this.Property(t => t.tipoIntegracao_id).HasColumnName("tipointegracao");
            // The quote character is required and capped at one character, so an empty string
            // passes the length check but null does not.
            this.Property(t => t.caracterCitacao).HasColumnName("caractercitacao").IsRequired().HasMaxLength(1);
            this.Property(t => t.removerQuebraDeLinha).HasColumnName("removerquebradelinha").IsRequired();
            this.Property(t => t.padraoEdi_id).HasColumnName("padraoedi");
            this.Property(t => t.gerarLote).HasColumnName("gerarlote").IsRequired();
            this.Property(t => t.mascaraNomeArquivo).HasColumnName("mascaranomearquivo");
            this.Property(t => t.gerarCabecalho).HasColumnName("gerarcabecalho").IsRequired();
            this.Property(t => t.cabecalhoXml).HasColumnName("cabecalhoxml").IsRequired();
            this.Property(t => t.utilizarSequenciaEscapeXml).HasColumnName("utilizarsequenciaescapexml").IsRequired();
            this.Property(t => t.namespacePadraoXml).HasColumnName("namespacepadraoxml");
            this.Property(t => t.apelidoNamespaceXml).HasColumnName("apelidonamespacexml").IsRequired();
            this.Property(t => t.utilizarApelidoNamespaceXmlTodosElementos).HasColumnName("utilizarapelidonamespacexmltodoselementos").IsRequired();
            this.Property(t => t.tratarDelimitadorCampos).HasColumnName("tratardelimitadorcampos").IsRequired();
            this.Property(t => t.gerarCodigoRegistroXml).HasColumnName("gerarcodigoregistroxml").IsRequired();
            this.Property(t => t.nomeComputadorInc).HasColumnName("nomecomputadorinc");
            this.Property(t => t.nomeComputadorAlt).HasColumnName("nomecomputadoralt");
            // Values longer than five characters are rejected on save.
            this.Property(t => t.finalizadoRegistro).HasColumnName("finalizadoregistro").HasMaxLength(5);
            this.Property(t => t.acumularRegistros).HasColumnName("acumularregistros");
            this.Property(t => t.acaoTamanhoCampoExcEdidoXml).HasColumnName("acaotamanhocampoexcedidoxml").IsRequired();
        }
    }
}
