/*
 * Maps EdiAutomatico onto public.ediautomatico with EF6's fluent API. It sets a three-part key of
 * grupo, empresa and sequencia, a column name for each property, two length limits, one required
 * field and a mandatory link to a vinculo. The log and programacao maps reference a parent through
 * the same three fields: grupo, empresa and sequencia.
 */
using System.Data.Entity.ModelConfiguration;
using Model;
using DAL.Mapping.Base;

namespace DAL.Mapping
    {
    public class EdiAutomaticoMap : EntityTypeConfiguration<EdiAutomatico>, IMapping
        {
        public EdiAutomaticoMap()
            {
            this.ToTable("ediautomatico", "public");

            // A dependent's composite foreign key is matched against this key by position, so
            // reordering these three parts breaks any mapping that relies on the order.
            this.HasKey(t => new { t.grupo, t.empresa, t.sequencia });

            // With generation set to None, EF does not expect the database to fill these columns.
            // Each new row must arrive with grupo, empresa and sequencia already set.
            this.Property(t => t.grupo).HasColumnName("grupo").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.empresa).HasColumnName("empresa").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.sequencia).HasColumnName("sequencia").HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);
            this.Property(t => t.dtinc).HasColumnName("dtinc");
            this.Property(t => t.dtAlt).HasColumnName("dtalt");
            // EF validation checks the 20-character limit on save. cnpjCpfCodigo is also part of
            // the vinculo foreign key below, so its value must match the referenced key exactly.
            this.Property(t => t.cnpjCpfCodigo).HasColumnName("cnpjcpfcodigo").HasMaxLength(20);
            // vinculo_id holds the key value stored in column vinculo, and the vinculo navigation
            // below is resolved through it.
            this.Property(t => t.vinculo_id).HasColumnName("vinculo");
            this.Property(t => t.nomeRelatorio).HasColumnName("nomerelatorio");
            this.Property(t => t.diretorioExportacao).HasColumnName("diretorioexportacao");
            this.Property(t => t.nomeArquivo).HasColumnName("nomearquivo");
            this.Property(t => t.emailDestinatario).HasColumnName("emaildestinatario");
            this.Property(t => t.servidorFtpDestinatario).HasColumnName("servidorftpdestinatario");
            this.Property(t => t.portaServidorFtpDestinatario).HasColumnName("portaservidorftpdestinatario");
            this.Property(t => t.tipoConexaoFtpDestinatario).HasColumnName("tipoconexaoftpdestinatario");
            this.Property(t => t.usuarioFtpDestinatario).HasColumnName("usuarioftpdestinatario");
            this.Property(t => t.senhaFtpDestinatario).HasColumnName("senhaftpdestinatario");
            this.Property(t => t.eliMinarArquivoAposEnvio).HasColumnName("eliminararquivoaposenvio");
            this.Property(t => t.ativoInativo).HasColumnName("ativoinativo");
            // IsRequired makes EF validation reject a null tipo when saving.
            this.Property(t => t.tipo).HasColumnName("tipo").IsRequired();
            this.Property(t => t.sequenciaInicialCliente).HasColumnName("sequenciainicialcliente");
            this.Property(t => t.dtinativo).HasColumnName("dtinativo");
            this.Property(t => t.textoEmail).HasColumnName("textoemail");
            this.Property(t => t.assuntoEmail).HasColumnName("assuntoemail");
            this.Property(t => t.sequenciaExecucao).HasColumnName("sequenciaexecucao");
            // EF validation rejects an emailRetorno longer than 80 characters on save.
            this.Property(t => t.emailRetorno).HasColumnName("emailretorno").HasMaxLength(80);
            this.Property(t => t.nomeOdbcAlternAtivo).HasColumnName("nomeodbcalternativo");
            this.Property(t => t.usuarioOdbcAlternAtivo).HasColumnName("usuarioodbcalternativo");
            this.Property(t => t.senhaOdbcAlternAtivo).HasColumnName("senhaodbcalternativo");
            this.Property(t => t.nomeDataBaseAlternAtivo).HasColumnName("nomedatabasealternativo");
            this.Property(t => t.descricao).HasColumnName("descricao");
        

		// Foreign Keys
            this.HasRequired(t => t.vinculo)
                .WithMany(t => t.ediAutomatico_vinculo)
                .HasForeignKey(d => new {d.grupo, d.empresa, d.cnpjCpfCodigo, d.vinculo_id });

        }
    }
}
