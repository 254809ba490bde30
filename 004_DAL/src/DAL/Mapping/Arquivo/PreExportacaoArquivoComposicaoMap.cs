/*
 * Maps each composition line of a pre-export to table preexportacaoarquivo_composicao in schema
 * arquivo. A line holds the document to generate, its numbering and emission data, and the ids and
 * names of its PDF, XML and text files and of its reports. The parent id idPreExportacaoArquivo is
 * required, but every id here is mapped only as a scalar column, with no relationship declared.
 * Only a few columns are marked required; the others follow the nullability of their property
 * types.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Arquivo
{
    public class PreExportacaoArquivoComposicaoMap : EntityTypeConfiguration<PreExportacaoArquivoComposicao>, IMapping
    {
        public PreExportacaoArquivoComposicaoMap()
        {
            HasKey(t => t.id);

            ToTable("preexportacaoarquivo_composicao", "arquivo");
            // Because id has DatabaseGeneratedOption.None, the database does not generate it, so
            // the caller must assign it before insert, and two lines with the same id clash in one
            // context.
            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            Property(t => t.unidade).HasColumnName("unidade");
            Property(t => t.tipoDocumentoGerar).HasColumnName("tipodocumentogerar").IsRequired();
            Property(t => t.parametro).HasColumnName("parametro");
            Property(t => t.situacao).HasColumnName("situacao").IsRequired();
            Property(t => t.numeroSequencia).HasColumnName("numerosequencia");
            Property(t => t.serie).HasColumnName("serie");
            Property(t => t.dtEmissao).HasColumnName("dtemissao");
            Property(t => t.diferenciadorNumero).HasColumnName("diferenciadornumero");
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.dtGeracaoDocumento).HasColumnName("dtgeracaodocumento");

            Property(t => t.tipoDocumento).HasColumnName("tipodocumento");
            Property(t => t.grupo).HasColumnName("grupo");
            Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            Property(t => t.empresa).HasColumnName("empresa");
            Property(t => t.filial).HasColumnName("filial");
            // Length limits are 20 characters here and 44 for chaveAcesso, and EF validation
            // rejects longer strings when saving.
            Property(t => t.cnpjCpfCodigo).HasColumnName("cnpjcpfcodigo").HasMaxLength(20);
            Property(t => t.chaveAcesso).HasColumnName("chaveacesso").HasMaxLength(44);
            Property(t => t.observacao).HasColumnName("observacao");
            Property(t => t.idPreExportacaoArquivo).HasColumnName("idpreexportacaoarquivo").IsRequired();
            Property(t => t.idArquivoBinarioPdf).HasColumnName("idarquivobinariopdf");
            Property(t => t.idArquivoBinarioXml).HasColumnName("idarquivobinarioxml");
            Property(t => t.idArquivoBinarioText).HasColumnName("idarquivobinariotext");
            Property(t => t.idRelatorio).HasColumnName("idrelatorio");
            // The column name idrelatorio_upload keeps an underscore, unlike the other id columns
            // in this mapping.
            Property(t => t.idRelatorioUpload).HasColumnName("idrelatorio_upload");

            Property(t => t.emissaoEletronica).HasColumnName("emissaoeletronica");
            Property(t => t.nomeArquivoPDF).HasColumnName("nomearquivopdf");
            Property(t => t.nomeArquivoXML).HasColumnName("nomearquivoxml");
            Property(t => t.nomeArquivoText).HasColumnName("nomearquivotext");

            Property(t => t.agruparPdf).HasColumnName("agruparpdf");
            Property(t => t.finalidadeXML).HasColumnName("finalidadexml").IsRequired();
        }
    }
}
