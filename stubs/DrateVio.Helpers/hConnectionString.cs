// Stand-in for the maker's DrateVio.Helpers library (not served here): hConnectionString, the parts of a
// connection string. Written from its callers (BLL PreExportacaoArquivo and RPT/RPT.cs).
using System;
using System.Data.Common;
using System.Globalization;

namespace DrateVio.Helpers
{
    /// <summary>
    /// Separa uma string de conexão no estilo do Npgsql (Host=..;Port=..;Database=..;Username=..;Password=..) nas
    /// suas partes, com System.Data.Common.DbConnectionStringBuilder (chaves sem distinção de maiúsculas). Aceita
    /// também os sinônimos do Npgsql (Server, DB, User Id, User Name, UserID, User, PWD, PSW).
    /// O nome do provedor é aceito mas não muda a leitura (o BLL só usa o Npgsql).
    /// Uma parte ausente fica null; Porta é null quando a string não traz a porta (e então Convert.ToString(Porta)
    /// dá "", que o Imprimir trata como "sem porta").
    /// </summary>
    public class hConnectionString
    {
        private static readonly string[] chavesServidor = { "Host", "Server" };
        private static readonly string[] chavesPorta = { "Port" };
        private static readonly string[] chavesBanco = { "Database", "DB" };
        private static readonly string[] chavesUsuario = { "Username", "User Name", "User Id", "UserID", "User" };
        private static readonly string[] chavesSenha = { "Password", "PWD", "PSW" };

        public string Servidor { get; private set; }

        public int? Porta { get; private set; }

        public string NomeBanco { get; private set; }

        public string Usuario { get; private set; }

        public string Senha { get; private set; }

        public hConnectionString(string nomeProvedor, string stringConexao)
        {
            if (stringConexao == null)
            {
                throw new ArgumentNullException("stringConexao");
            }

            var construtor = new DbConnectionStringBuilder();
            construtor.ConnectionString = stringConexao;

            Servidor = buscaValor(construtor, chavesServidor);
            NomeBanco = buscaValor(construtor, chavesBanco);
            Usuario = buscaValor(construtor, chavesUsuario);
            Senha = buscaValor(construtor, chavesSenha);

            string porta = buscaValor(construtor, chavesPorta);
            if (!string.IsNullOrWhiteSpace(porta))
            {
                int numero;
                if (!int.TryParse(porta.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out numero))
                {
                    throw new FormatException(string.Format("Porta inválida na string de conexão: '{0}'", porta));
                }
                Porta = numero;
            }
        }

        private static string buscaValor(DbConnectionStringBuilder construtor, string[] chaves)
        {
            foreach (string chave in chaves)
            {
                object valor;
                if (construtor.TryGetValue(chave, out valor) && valor != null)
                {
                    return Convert.ToString(valor, CultureInfo.InvariantCulture);
                }
            }
            return null;
        }
    }
}
