/*
 * Entity Framework 6 mapping for `ExportacaoArquivo`, stored in table `exportacaoarquivo` of
 * schema `arquivo`. Every property is bound explicitly to a lowercase column name, so a renamed
 * property keeps reading the same column. The key `id` is generated by the database. Only
 * `tipoInclusao` is marked required, and only `cnpjCpfCodigo` and `emailRetorno` get length
 * limits. Every other column takes Entity Framework's default facets.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using DAL.Mapping.Base;
using Model.Arquivo;

namespace DAL.Mapping.Arquivo
{
    /// <summary>
    /// Derives from `EntityTypeConfiguration`, so the rules below apply only when an instance of
    /// this class is added to the model builder's configurations.
    /// </summary>
    public class ExportacaoArquivoMap: EntityTypeConfiguration<ExportacaoArquivo>, IMapping
    {
        /// <summary>
        /// All mapping rules are set in the constructor, so they are fixed once the configuration
        /// is created, before the model is built.
        /// </summary>
        public ExportacaoArquivoMap()
        {
            // Primary Key
            this.HasKey(t => t.id);

            // Properties
            // Table & Column Mappings
            this.ToTable("exportacaoarquivo", "arquivo");
            // With the Identity option, Entity Framework leaves `id` out of the INSERT and reads
            // the generated value back into the entity after saving. Any value set on `id` before
            // insert is ignored.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            this.Property(t => t.usuarioInclusao).HasColumnName("usuarioinclusao");
            this.Property(t => t.dtEnvio).HasColumnName("dtenvio");
            // `IsRequired` makes Entity Framework validation reject a null value before it reaches
            // the database. It also makes a generated schema declare this column NOT NULL.
            this.Property(t => t.tipoInclusao).HasColumnName("tipoinclusao").IsRequired();
            this.Property(t => t.tipoDocumento).HasColumnName("tipodocumento");
            this.Property(t => t.grupo).HasColumnName("grupo");
            this.Property(t => t.empresa).HasColumnName("empresa");
            this.Property(t => t.filial).HasColumnName("filial");
            this.Property(t => t.unidade).HasColumnName("unidade");
            this.Property(t => t.serie).HasColumnName("serie");
            this.Property(t => t.diferenciadorNumero).HasColumnName("diferenciadornumero");
            this.Property(t => t.numeroSequencia).HasColumnName("numerosequencia");
            this.Property(t => t.numeroSequenciaItem).HasColumnName("numerosequenciaitem");
            // Values longer than 20 characters fail Entity Framework validation on save instead of
            // being cut short. For example, a 21-character string throws a validation exception.
            this.Property(t => t.cnpjCpfCodigo).HasColumnName("cnpjcpfcodigo").HasMaxLength(20);
            this.Property(t => t.chaveAcesso).HasColumnName("chaveacesso");
            this.Property(t => t.tipoEnvio).HasColumnName("tipoenvio");
            this.Property(t => t.situacao).HasColumnName("situacao");
            this.Property(t => t.descricao).HasColumnName("descricao");
            this.Property(t => t.emailDestinatario).HasColumnName("emaildestinatario");
            // Same kind of limit as `cnpjcpfcodigo`, set to 80 characters here.
            this.Property(t => t.emailRetorno).HasColumnName("emailretorno").HasMaxLength(80);
            this.Property(t => t.emailAssunto).HasColumnName("emailassunto");
            this.Property(t => t.emailConteudo).HasColumnName("emailconteudo");
            this.Property(t => t.emailTipo).HasColumnName("emailtipo");
            this.Property(t => t.emailCopiaoculta).HasColumnName("emailcopiaoculta");
            this.Property(t => t.emailCopia).HasColumnName("emailcopia");
            this.Property(t => t.emailIdMensagem).HasColumnName("emailidmensagem");
            this.Property(t => t.emailRetornoEnvio).HasColumnName("emailretornoenvio");
            this.Property(t => t.emailEnviaUrlAnexo).HasColumnName("emailenviaurlanexo");
            // From here to `ftpsenha`, the names bind the FTP destination fields to their columns
            // one to one.
            this.Property(t => t.diretorioExportacao).HasColumnName("diretorioexportacao");
            this.Property(t => t.ftpServidor).HasColumnName("ftpservidor");
            this.Property(t => t.ftpCaminhoPasta).HasColumnName("ftpcaminhopasta");
            this.Property(t => t.ftpPorta).HasColumnName("ftpporta");
            this.Property(t => t.ftpTipoConexao).HasColumnName("ftptipoconexao");
            this.Property(t => t.ftpUsuario).HasColumnName("ftpusuario");
            this.Property(t => t.ftpSenha).HasColumnName("ftpsenha");
            this.Property(t => t.envioArquivoOk).HasColumnName("envioarquivook");
            this.Property(t => t.numeroTentativaEnvio).HasColumnName("numerotentativaenvio");
            this.Property(t => t.obrigatorioAnexoEmail).HasColumnName("obrigatorioanexoemail");
            // The `ws` properties map to same-named lowercase columns. The property spelling
            // `wsResourseEnvio` has to match the model class exactly for this lambda to compile.
            this.Property(t => t.wsUrlEnvio).HasColumnName("wsurlenvio");
            this.Property(t => t.wsUsuario).HasColumnName("wsusuario");
            this.Property(t => t.wsSenha).HasColumnName("wssenha");
            this.Property(t => t.wsIdArquivoBinarioCertificado).HasColumnName("wsidarquivobinariocertificado");
            this.Property(t => t.wsSenhaCertificado).HasColumnName("wssenhacertificado");
            this.Property(t => t.wsCodigoIdentificadorCertificado).HasColumnName("wscodigoidentificadorcertificado");
            this.Property(t => t.wsResourseEnvio).HasColumnName("wsresourseenvio");
            this.Property(t => t.wsMetodoEnvio).HasColumnName("wsmetodoenvio");
            this.Property(t => t.wsTipoConteudo).HasColumnName("wstipoconteudo");
            this.Property(t => t.wsTipoConteudoRetorno).HasColumnName("wstipoconteudoretorno");
            this.Property(t => t.idArquivoBinarioRetorno).HasColumnName("idarquivobinarioretorno");
            this.Property(t => t.bloqueado).HasColumnName("bloqueado");
            // The property name is already lowercase, so the column name is identical to it.
            this.Property(t => t.emailfinalidadeenvio).HasColumnName("emailfinalidadeenvio");
            this.Property(t => t.origem).HasColumnName("origem");
            this.Property(t => t.dtEmissao).HasColumnName("dtemissao");
            this.Property(t => t.wsTipoClient).HasColumnName("wstipoclient");
        }
    }
}
