/*
 * Maps the ExportacaoDocumentoDestino entity onto the exportacaodocumento_destino table in the
 * public schema. Each row belongs to one ExportacaoDocumento through a required foreign key. The
 * row holds the settings for several delivery kinds side by side: e-mail, directory, FTP and
 * web-service columns. Most of these settings are optional, so a row only fills the group that
 * fits its tipo. The key is assigned by the caller, not by the database.
 */
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping
{
    public class ExportacaoDocumentoDestinoMap : EntityTypeConfiguration<ExportacaoDocumentoDestino>, Base.IMapping
    {
        public ExportacaoDocumentoDestinoMap()
        {
            this.HasKey(t => t.id);
            this.ToTable("exportacaodocumento_destino", "public");
            // The id is taken from the entity as is. The caller must pick a value that is not
            // already in the table, or the insert fails on the primary key.
            this.Property(t => t.id).HasColumnName("id").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.idExportacaoDocumento_id).HasColumnName("idexportacaodocumento").IsRequired();
            this.Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            // ativoInativo is required, while dtinativo may stay empty, so the model does not
            // force a deactivation date when a row is marked inactive.
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo").IsRequired();
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            // tipo is one of the few required settings besides the key, the parent link and the
            // dates. The e-mail, directory and web-service fields stay optional whatever tipo
            // holds.
            this.Property(t => t.tipo).HasColumnName("tipo").IsRequired();
            this.Property(t => t.descricao).HasColumnName("descricao");
            this.Property(t => t.emailModoEnvioAnexo).HasColumnName("emailmodoenvioanexo");
            this.Property(t => t.emailDestinatario).HasColumnName("emaildestinatario");
            this.Property(t => t.emailTexto).HasColumnName("emailtexto");
            this.Property(t => t.emailAssunto).HasColumnName("emailassunto");
            // HasMaxLength(80) sets an 80-character length facet on this column. A longer value
            // fails when it is saved, for example an 81-character address.
            this.Property(t => t.emailRetorno).HasColumnName("emailretorno").HasMaxLength(80);
            this.Property(t => t.diretorioDestino).HasColumnName("diretoriodestino");
            this.Property(t => t.diretorioDominio).HasColumnName("diretoriodominio");
            this.Property(t => t.diretorioUsuario).HasColumnName("diretoriousuario");
            this.Property(t => t.diretorioSenha).HasColumnName("diretoriosenha");
            this.Property(t => t.ftpServidor).HasColumnName("ftpservidor");
            this.Property(t => t.ftpCaminhoPasta).HasColumnName("ftpcaminhopasta");
            this.Property(t => t.ftpPorta).HasColumnName("ftpporta");
            // ftpTipoConexao is the only required FTP setting, so rows that never use FTP must
            // still carry a value for it.
            this.Property(t => t.ftpTipoConexao).HasColumnName("ftptipoconexao").IsRequired();
            this.Property(t => t.ftpUsuario).HasColumnName("ftpusuario");
            this.Property(t => t.ftpSenha).HasColumnName("ftpsenha");
            // This line and the ones up to wsTipoClient map the web-service settings, all as
            // optional columns. The certificate is referenced by an id column here, not stored
            // inline.
            this.Property(t => t.wsCodigoIdentificadorCertificado).HasColumnName("wscodigoidentificadorcertificado");
            this.Property(t => t.wsidArquivoBinarioCertificado).HasColumnName("wsidarquivobinariocertificado");
            this.Property(t => t.wsMetodoEnvio).HasColumnName("wsmetodoenvio");
            this.Property(t => t.wsResourseEnvio).HasColumnName("wsresourseenvio");
            this.Property(t => t.wsSenha).HasColumnName("wssenha");
            this.Property(t => t.wsSenhaCertificado).HasColumnName("wssenhacertificado");
            this.Property(t => t.wsTipoConteudoRetorno).HasColumnName("wstipoconteudoretorno");
            this.Property(t => t.wsTipoConteudo).HasColumnName("wstipoconteudo");
            this.Property(t => t.wsUrlEnvio).HasColumnName("wsurlenvio");
            this.Property(t => t.wsUsuario).HasColumnName("wsusuario");
            this.Property(t => t.wsTipoClient).HasColumnName("wstipoclient");

            // Relationships
            this.HasRequired(t => t.idExportacaoDocumento)
                .WithMany(t => t.exportacaoDocumentoDestino_idExportacaoDocumento)
                .HasForeignKey(d => d.idExportacaoDocumento_id);
        }
    }
}
