/*
 * Holds one record of system-wide settings as plain get/set properties and exposes its identity
 * through the IModel members. No property is computed or checked here. Connection, backup,
 * login-rule and integration values are stored exactly as assigned. keyToString and key both read
 * only codigo, so every other property can change without changing the record's identity.
 */
namespace Model
{
    using System;
    using System.Text;
    using Model.Base;

    public class AboutValsalio : IModel
    { 
        public AboutValsalio()
        {
        }
    
        /// <summary>
        /// Sole key field: key() puts it at index 0 and keyToString prints it, so two instances
        /// with the same codigo have the same key whatever their other values.
        /// </summary>
        public int codigo { get; set; }
        /// <summary>
        /// Nullable&lt;DateTime&gt; and Nullable&lt;int&gt; properties such as this one start as
        /// null, not as a default value. Reading .Value while it is null throws
        /// InvalidOperationException, so callers need HasValue or GetValueOrDefault.
        /// </summary>
        public Nullable<System.DateTime> dtAtualizacao { get; set; }
        public string versaoSistema { get; set; }
        public string releaseSistema { get; set; }
        public string hostServidor { get; set; }
        public string nomeBancoDados { get; set; }
        public string usuarioBancoDados { get; set; }
        public string senhaBancoDados { get; set; }
        public string caminhoBackup { get; set; }
        public string enderecoFtp { get; set; }
        public string usuarioFtp { get; set; }
        public string senhaFtp { get; set; }
        public string pastaDestinoFtp { get; set; }
        public Nullable<int> tipoConexao { get; set; }
        /// <summary>
        /// criarAutoExtratorExecutavel, grAvardvd and enviarBackupFtp are plain ints, not bools,
        /// and start at 0; no code in this class limits them to particular values.
        /// </summary>
        public int criarAutoExtratorExecutavel { get; set; }
        public int grAvardvd { get; set; }
        public int enviarBackupFtp { get; set; }
        public string caminhoBase { get; set; }
        public Nullable<int> senhacriptografada { get; set; }
        public int executarTriggersAnaliseGerencial { get; set; }
        public Nullable<System.DateTime> dtUtilizacaoNovaConversaoCambio { get; set; }
        public string tipoCliente { get; set; }
        /// <summary>
        /// quantidadeDiasExpiraSenha and the two expressaoRegular strings are only stored. This
        /// class neither compiles nor applies the patterns, so any string, including an invalid
        /// pattern, is accepted here.
        /// </summary>
        public Nullable<int> quantidadeDiasExpiraSenha { get; set; }
        public string expressaoRegularLogin { get; set; }
        public string expressaoRegularSenha { get; set; }
        public int padraoRestricoes { get; set; }
        public string enderecoWebServiceDrateVio { get; set; }
        public Nullable<int> usuarioBaixandoPatch { get; set; }
        public Nullable<int> usuarioAtualizandoPatch { get; set; }
        public Nullable<int> quantidadeSenhasinUtilizaveis { get; set; }
        public Nullable<int> quantidadeTentativasBloqueioAcesso { get; set; }
        public string subReleaseSistema { get; set; }
        public Nullable<int> reProcessarCustos { get; set; }
        public string urlrenleren { get; set; }
        public string linkWiki { get; set; }
        public string parametroPesquisaLinkWiki { get; set; }
        public string parametroLoginWiki { get; set; }
        public Nullable<int> autorizacaoAtualizarPatch { get; set; }
        public Nullable<int> validarUsuarioActivEdiRectory { get; set; }
        public string nomeServidorActivEdiRectory { get; set; }
        public Nullable<int> portaServidorActivEdiRectory { get; set; }
        public string nomeDominioLogin { get; set; }
        public string restricaoLoginvariaveisAmbiente { get; set; }
        public Nullable<int> setarUppercaseLogin { get; set; }
        public string nomeOdbcAlternAtivo { get; set; }
        public string usuarioOdbcAlternAtivo { get; set; }
        public string senhaOdbcAlternAtivo { get; set; }
        public string nomeDataBaseAlternAtivo { get; set; }
        public int utilizarConexaoAlternativaOdbc { get; set; }
        public int gerarLogEdisFiscais { get; set; }
        public int integrarParametros { get; set; }
        public string lCpmanagerUrl { get; set; }
        public string lCpmanagerintegrationKey { get; set; }
        public string lCpmanagerNamespace { get; set; }
        public string lCpmanagerAction { get; set; }
        public Nullable<int> lCpmanagerAtualizar { get; set; }
        public Nullable<int> lCpmanagerAcaoErro { get; set; }
        public string eFretehash { get; set; }
        public string urlNorveTor { get; set; }
        public string senhaNorveTor { get; set; }
        public string usuarioNorveTor { get; set; }
        /// <summary>
        /// Unlike dtAtualizacao, this DateTime is not nullable, so an instance on which it was
        /// never set carries DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime dataUltimaVerificacaoNorveTor { get; set; }
    
        /// <summary>
        /// Returns "codigo " plus the number and a trailing space; for codigo 12 the result is
        /// "codigo 12 ".
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("codigo {0} ", this.codigo);
            return sb.ToString();
        }
    
        /// <summary>
        /// Builds a one-element array with codigo boxed at index 0, e.g. { 12 }. A new array is
        /// created on each call, so a caller that changes it does not touch the object.
        /// </summary>
        public object[] key()
        {
            object[] key = new object[1];
            key.SetValue(this.codigo,0);
            return key;
        }
    }
}
