/*
 * Configures, through the Entity Framework 6 fluent API, how the OcorrenciaFilaEmail entity is
 * stored as rows of the ocorrencia_filaemail table in the public schema. All the work happens in
 * the constructor, which declares the key and table and then gives each property a lowercase
 * column name, marking some required and some length-limited. The configuration takes effect only
 * once an instance is added to the model builder before the context's model is built.
 */
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class OcorrenciaFilaEmailMap : EntityTypeConfiguration<OcorrenciaFilaEmail>, IMapping
    {
        public OcorrenciaFilaEmailMap()
        {
            // The single id column is the whole key, so EF tracks and updates rows by it alone,
            // and two entities with the same id cannot be tracked in one context.
            this.HasKey(t => t.id);

            this.ToTable("ocorrencia_filaemail", "public");
            // DatabaseGeneratedOption.None means EF sends the id in the INSERT and reads no value
            // back, so the caller must assign a unique id before SaveChanges; an unset id is
            // inserted as the type's default value.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

			// IsRequired makes the column non-nullable in the model, and for reference-typed
			// properties EF validation rejects null at SaveChanges; dtAlt below stays optional.
			this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();

			this.Property(t => t.dtAlt).HasColumnName("dtalt");

			this.Property(t => t.tipoDocumentoOrigem).HasColumnName("tipodocumentoorigem").IsRequired();

			this.Property(t => t.grupoDocumentoOrigem).HasColumnName("grupodocumentoorigem").IsRequired();

			this.Property(t => t.empresaDocumentoOrigem).HasColumnName("empresadocumentoorigem").IsRequired();

			this.Property(t => t.filialDocumentoOrigem).HasColumnName("filialdocumentoorigem").IsRequired();

			this.Property(t => t.unidadeDocumentoOrigem).HasColumnName("unidadedocumentoorigem").IsRequired();

			// The cnpjCpf properties, here and further down, are all given a maximum length of 20
			// in the model.
			this.Property(t => t.cnpjCpfCodigoEmissorDocumentoOrigem).HasColumnName("cnpjcpfcodigoemissordocumentoorigem").HasMaxLength(20);

			this.Property(t => t.dtEmissaoDocumentoOrigem).HasColumnName("dtemissaodocumentoorigem");

			this.Property(t => t.diferenciadorNumeroDocumentoOrigem).HasColumnName("diferenciadornumerodocumentoorigem");

			this.Property(t => t.serieDocumentoOrigem).HasColumnName("seriedocumentoorigem");

			// The sequence number is required together with the origin document's type, group,
			// company, branch and unit above, while series, differentiator and emission date may
			// be left empty.
			this.Property(t => t.numeroSequenciaDocumentoOrigem).HasColumnName("numerosequenciadocumentoorigem").IsRequired();

			this.Property(t => t.filialDigitadoDocumentoOrigem).HasColumnName("filialdigitadodocumentoorigem");

			this.Property(t => t.unidadeDigitadoDocumentoOrigem).HasColumnName("unidadedigitadodocumentoorigem");

			this.Property(t => t.sequenciaDocumentoOrigem).HasColumnName("sequenciadocumentoorigem");

			this.Property(t => t.situacaoEmail).HasColumnName("situacaoemail").IsRequired();

			this.Property(t => t.dtGeracao).HasColumnName("dtgeracao");

			this.Property(t => t.idExportacaoArquivo).HasColumnName("idexportacaoarquivo");

			// Among the email fields only the recipient is required, so subject, content, copies
			// and return address may all be absent on a queued row.
			this.Property(t => t.emailDestinatario).HasColumnName("emaildestinatario").IsRequired();

			this.Property(t => t.emailRetorno).HasColumnName("emailretorno");

			this.Property(t => t.emailAssunto).HasColumnName("emailassunto");

			this.Property(t => t.emailConteudo).HasColumnName("emailconteudo");

			this.Property(t => t.emailTipo).HasColumnName("emailtipo");

			this.Property(t => t.emailCopiaoculta).HasColumnName("emailcopiaoculta");

			this.Property(t => t.emailCopia).HasColumnName("emailcopia");

			this.Property(t => t.emailFinalidadeEnvio).HasColumnName("emailfinalidadeenvio");

			// The property name emailenViaUrlAnexo differs in case from its column, and the
			// explicit HasColumnName keeps the column fixed even if the property is renamed.
			this.Property(t => t.emailenViaUrlAnexo).HasColumnName("emailenviaurlanexo");

			this.Property(t => t.ocorrencia).HasColumnName("ocorrencia").IsRequired();

			this.Property(t => t.sequenciaRastreamento).HasColumnName("sequenciarastreamento");

			// The manifest fields carry no required flag, so a row can be saved without any
			// manifest data.
			this.Property(t => t.grupoManifesto).HasColumnName("grupomanifesto");

			this.Property(t => t.empresaManifesto).HasColumnName("empresamanifesto");

			this.Property(t => t.filialManifesto).HasColumnName("filialmanifesto");

			this.Property(t => t.unidadeManifesto).HasColumnName("unidademanifesto");

			this.Property(t => t.diferenciadorNumeroManifesto).HasColumnName("diferenciadornumeromanifesto");

			this.Property(t => t.serieManifesto).HasColumnName("seriemanifesto");

			this.Property(t => t.numeroSequenciaManifesto).HasColumnName("numerosequenciamanifesto");

			this.Property(t => t.dtOcorrencia).HasColumnName("dtocorrencia");

			this.Property(t => t.numeroNotaFiscalDocumentoOrigem).HasColumnName("numeronotafiscaldocumentoorigem");

			// grupo and empresa are required plain columns here, and this mapping declares no
			// relationship from them to other tables.
			this.Property(t => t.grupo).HasColumnName("grupo").IsRequired();

			this.Property(t => t.empresa).HasColumnName("empresa").IsRequired();

			this.Property(t => t.cnpjCpfCodigoRemetente).HasColumnName("cnpjcpfcodigoremetente").HasMaxLength(20);

			this.Property(t => t.cnpjCpfCodigoDestinatario).HasColumnName("cnpjcpfcodigodestinatario").HasMaxLength(20);

			this.Property(t => t.cnpjCpfCodigoConsignatario).HasColumnName("cnpjcpfcodigoconsignatario").HasMaxLength(20);

			this.Property(t => t.cnpjCpfCodigoRedespacho).HasColumnName("cnpjcpfcodigoredespacho").HasMaxLength(20);

			this.Property(t => t.cnpjCpfCodigoPagadorFrete).HasColumnName("cnpjcpfcodigopagadorfrete").HasMaxLength(20);

			this.Property(t => t.cnpjCpfCodigoTomadorServico).HasColumnName("cnpjcpfcodigotomadorservico").HasMaxLength(20);

			// logEnvio has neither a length limit nor a required flag, so EF applies its default
			// facets for the property's type.
			this.Property(t => t.logEnvio).HasColumnName("logenvio");

        }
    }
}
