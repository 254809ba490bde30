/*
 * Maps the AboutValsalio entity to the aboutvalsalio table in the public schema, column by column,
 * for the model built in Context. Context finds this class through IMapping and creates it with
 * its parameterless constructor, so every rule is declared in that constructor. Each column is
 * named explicitly because the database names are all lowercase and some add underscores, unlike
 * the camel-cased property names.
 */
using DAL.Mapping.Base;
using Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping {
    public class AboutValsalioMap : EntityTypeConfiguration<AboutValsalio>, IMapping
    {
        public AboutValsalioMap()
        {
            // codigo is the single primary key. With DatabaseGeneratedOption.None set on it below,
            // EF neither expects the database to fill it nor reads it back, so callers must set a
            // unique value before inserting.
            HasKey(t => t.codigo);

            // The schema is given explicitly; without it EF would place the table in its default
            // schema, dbo.
            this.ToTable("aboutvalsalio", "public");
            this.Property(t => t.codigo).HasColumnName("codigo").HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.dtAtualizacao).HasColumnName("dtatualizacao");
            // EF validation checks HasMaxLength limits during SaveChanges. A longer value makes
            // SaveChanges throw DbEntityValidationException instead of reaching the database.
            this.Property(t => t.versaoSistema).HasColumnName("versaosistema").HasMaxLength(20);
            this.Property(t => t.releaseSistema).HasColumnName("releasesistema").HasMaxLength(20);
            this.Property(t => t.hostServidor).HasColumnName("hostservidor").HasMaxLength(100);
            this.Property(t => t.nomeBancoDados).HasColumnName("nomebancodados").HasMaxLength(64);
            this.Property(t => t.usuarioBancoDados).HasColumnName("usuariobancodados").HasMaxLength(242);
            this.Property(t => t.senhaBancoDados).HasColumnName("senhabancodados").HasMaxLength(242);
            // Properties without HasMaxLength get no length facet here, so EF validation sets no
            // limit on them.
            this.Property(t => t.caminhoBackup).HasColumnName("caminhobackup");
            this.Property(t => t.enderecoFtp).HasColumnName("enderecoftp").HasMaxLength(255);
            // usuarioFtp has no length limit, while the senhaftp column two lines below is capped
            // at 20.
            this.Property(t => t.usuarioFtp).HasColumnName("usuarioftp");
            this.Property(t => t.senhaFtp).HasColumnName("senhaftp").HasMaxLength(20);
            this.Property(t => t.pastaDestinoFtp).HasColumnName("pastadestinoftp");
            this.Property(t => t.tipoConexao).HasColumnName("tipoconexao");
            // IsRequired marks the column non-nullable in the model, and EF validation rejects a
            // null value for it when saving.
            this.Property(t => t.criarAutoExtratorExecutavel).HasColumnName("criarautoextratorexecutavel").IsRequired();
            this.Property(t => t.grAvardvd).HasColumnName("gravardvd").IsRequired();
            this.Property(t => t.enviarBackupFtp).HasColumnName("enviarbackupftp").IsRequired();
            this.Property(t => t.caminhoBase).HasColumnName("caminhobase").HasMaxLength(255);
            this.Property(t => t.senhacriptografada).HasColumnName("senhacriptografada");
            this.Property(t => t.executarTriggersAnaliseGerencial).HasColumnName("executartriggersanalisegerencial").IsRequired();
            this.Property(t => t.dtUtilizacaoNovaConversaoCambio).HasColumnName("dtutilizacaonovaconversaocambio");
            this.Property(t => t.tipoCliente).HasColumnName("tipocliente").HasMaxLength(15);
            this.Property(t => t.quantidadeDiasExpiraSenha).HasColumnName("quantidadediasexpirasenha");
            this.Property(t => t.expressaoRegularLogin).HasColumnName("expressaoregularlogin").HasMaxLength(300);
            this.Property(t => t.expressaoRegularSenha).HasColumnName("expressaoregularsenha").HasMaxLength(300);
            // padraorestricoes is also required, so an entity with it null fails validation before
            // any SQL runs.
            this.Property(t => t.padraoRestricoes).HasColumnName("padraorestricoes").IsRequired();
            this.Property(t => t.enderecoWebServiceDrateVio).HasColumnName("enderecowebservicedratevio");
            this.Property(t => t.usuarioBaixandoPatch).HasColumnName("usuariobaixandopatch");
            this.Property(t => t.usuarioAtualizandoPatch).HasColumnName("usuarioatualizandopatch");
            this.Property(t => t.quantidadeSenhasinUtilizaveis).HasColumnName("quantidadesenhasinutilizaveis");
            this.Property(t => t.quantidadeTentativasBloqueioAcesso).HasColumnName("quantidadetentativasbloqueioacesso");
            // The maximum length here is 3, so a value such as "1234" fails validation.
            this.Property(t => t.subReleaseSistema).HasColumnName("subreleasesistema").HasMaxLength(3);
            this.Property(t => t.reProcessarCustos).HasColumnName("reprocessarcustos");
            this.Property(t => t.urlrenleren).HasColumnName("urlrenleren");
            this.Property(t => t.linkWiki).HasColumnName("linkwiki");
            this.Property(t => t.parametroPesquisaLinkWiki).HasColumnName("parametropesquisalinkwiki");
            this.Property(t => t.parametroLoginWiki).HasColumnName("parametrologinwiki");
            this.Property(t => t.autorizacaoAtualizarPatch).HasColumnName("autorizacaoatualizarpatch");
            this.Property(t => t.validarUsuarioActivEdiRectory).HasColumnName("validarusuarioactivedirectory");
            this.Property(t => t.nomeServidorActivEdiRectory).HasColumnName("nomeservidoractivedirectory");
            this.Property(t => t.portaServidorActivEdiRectory).HasColumnName("portaservidoractivedirectory");
            this.Property(t => t.nomeDominioLogin).HasColumnName("nomedominiologin");
            this.Property(t => t.restricaoLoginvariaveisAmbiente).HasColumnName("restricaologinvariaveisambiente");
            this.Property(t => t.setarUppercaseLogin).HasColumnName("setaruppercaselogin");
            this.Property(t => t.nomeOdbcAlternAtivo).HasColumnName("nomeodbcalternativo");
            this.Property(t => t.usuarioOdbcAlternAtivo).HasColumnName("usuarioodbcalternativo");
            this.Property(t => t.senhaOdbcAlternAtivo).HasColumnName("senhaodbcalternativo");
            this.Property(t => t.nomeDataBaseAlternAtivo).HasColumnName("nomedatabasealternativo");
            // These three IsRequired flags are enforced the same way as the ones above.
            this.Property(t => t.utilizarConexaoAlternativaOdbc).HasColumnName("utilizarconexaoalternativaodbc").IsRequired();
            this.Property(t => t.gerarLogEdisFiscais).HasColumnName("gerarlogedisfiscais").IsRequired();
            this.Property(t => t.integrarParametros).HasColumnName("integrarparametros").IsRequired();
            // These six columns share the lcpmanager_ prefix with an underscore that the property
            // names drop, so EF's naming convention could not map them without these explicit
            // names.
            this.Property(t => t.lCpmanagerUrl).HasColumnName("lcpmanager_url");
            this.Property(t => t.lCpmanagerintegrationKey).HasColumnName("lcpmanager_integrationkey");
            this.Property(t => t.lCpmanagerNamespace).HasColumnName("lcpmanager_namespace");
            this.Property(t => t.lCpmanagerAction).HasColumnName("lcpmanager_action");
            this.Property(t => t.lCpmanagerAtualizar).HasColumnName("lcpmanager_atualizar");
            this.Property(t => t.lCpmanagerAcaoErro).HasColumnName("lcpmanager_acaoerro");
            this.Property(t => t.eFretehash).HasColumnName("efretehash");
            this.Property(t => t.urlNorveTor).HasColumnName("urlnorvetor");
            this.Property(t => t.senhaNorveTor).HasColumnName("senhanorvetor");
            this.Property(t => t.usuarioNorveTor).HasColumnName("usuarionorvetor");
            // This is the last mapped column. Any entity property not listed here is still mapped
            // by EF convention under its own property name, unless it is ignored elsewhere.
            this.Property(t => t.dataUltimaVerificacaoNorveTor).HasColumnName("dataultimaverificacaonorvetor");
        }
    }
}
