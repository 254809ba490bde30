/*
 * Maps a pre-export request to table preexportacaoarquivo in schema arquivo. One row describes
 * what to export (document type, group, company, branch, unit, numbering, emission date) and how
 * to deliver it: e-mail fields, an export directory, FTP connection fields, and flags for
 * compacting, grouping PDFs and sending a URL. idExportacaoArquivo is an optional column that
 * holds the id of the export, with no relationship declared here.
 */
using DAL.Mapping.Base;
using Model.Arquivo;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Arquivo
{
    public class PreExportacaoArquivoMap : EntityTypeConfiguration<PreExportacaoArquivo>, IMapping
    {
        public PreExportacaoArquivoMap()
        {
            HasKey(t => t.id);

            ToTable("preexportacaoarquivo", "arquivo");
            // The application sets id, not the database, so it must be assigned before the entity
            // is added.
            Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            Property(t => t.dtAlt).HasColumnName("dtalt");
            Property(t => t.usuarioInclusao).HasColumnName("usuarioinclusao");

            Property(t => t.tipoDocumento).HasColumnName("tipodocumento");
            Property(t => t.grupo).HasColumnName("grupo");
            Property(t => t.empresa).HasColumnName("empresa");
            Property(t => t.filial).HasColumnName("filial");
            Property(t => t.unidade).HasColumnName("unidade");
            Property(t => t.cnpjCpfCodigo).HasColumnName("cnpjcpfcodigo").HasMaxLength(20);
            Property(t => t.dtEmissao).HasColumnName("dtemissao");
            Property(t => t.diferenciadorNumero).HasColumnName("diferenciadornumero");
            Property(t => t.serie).HasColumnName("serie");
            Property(t => t.numeroSequencia).HasColumnName("numerosequencia");
            // IsRequired makes tipoEnvio, situacao and the other flagged columns non-null, and on
            // a reference-type property EF rejects a null value when saving.
            Property(t => t.tipoEnvio).HasColumnName("tipoenvio").IsRequired();
            Property(t => t.situacao).HasColumnName("situacao").IsRequired();

            Property(t => t.descricao).HasColumnName("descricao");
            Property(t => t.emailDestinatario).HasColumnName("emaildestinatario");
            // Only emailRetorno has a length cap of 80 characters; the other e-mail fields get the
            // provider's default string length.
            Property(t => t.emailRetorno).HasColumnName("emailretorno").HasMaxLength(80);
            Property(t => t.emailAssunto).HasColumnName("emailassunto");
            Property(t => t.emailConteudo).HasColumnName("emailconteudo");
            Property(t => t.emailTipo).HasColumnName("emailtipo").IsRequired();
            Property(t => t.emailCopiaoculta).HasColumnName("emailcopiaoculta");
            Property(t => t.emailCopia).HasColumnName("emailcopia");
            Property(t => t.emailFinalidadeEnvio).HasColumnName("emailfinalidadeenvio").IsRequired();

            Property(t => t.diretorioExportacao).HasColumnName("diretorioexportacao");

            Property(t => t.ftpServidor).HasColumnName("ftpservidor");
            Property(t => t.ftpCaminhoPasta).HasColumnName("ftpcaminhopasta");
            Property(t => t.ftpPorta).HasColumnName("ftpporta");
            // All FTP settings are optional except the connection type, and each one, ftpSenha
            // included, is mapped as an ordinary column.
            Property(t => t.ftpTipoConexao).HasColumnName("ftptipoconexao").IsRequired();
            Property(t => t.ftpUsuario).HasColumnName("ftpusuario");
            Property(t => t.ftpSenha).HasColumnName("ftpsenha");
            Property(t => t.enviok).HasColumnName("enviok").IsRequired();
            Property(t => t.obrigatorioAnexoEmail).HasColumnName("obrigatorioanexoemail").IsRequired();
            Property(t => t.identificadordownload).HasColumnName("identificadordownload");

            // The property compActar maps to the column compactar; the mixed case is only on the
            // class side.
            Property(t => t.compActar).HasColumnName("compactar").IsRequired();
            Property(t => t.agruparPdf).HasColumnName("agruparpdf").IsRequired();
            Property(t => t.enviarUrl).HasColumnName("enviarurl").IsRequired();

            Property(t => t.idExportacaoArquivo).HasColumnName("idexportacaoarquivo");
        }
    }
}
