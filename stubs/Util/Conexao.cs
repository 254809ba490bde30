// Stand-in for the maker's Util library (not served here), written from its callers:
// database connection data read from an Npgsql-style connection string or from an ODBC DSN.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Microsoft.Win32;

namespace Util
{
    /// <summary>Dados de conexão com o banco (servidor, porta, banco, usuário, senha).</summary>
    public class Connection
    {
        /// <summary>Porta padrão do PostgreSQL, usada quando a origem não informa a porta.</summary>
        internal const int PortaPadrao = 5432;

        public Connection()
        {
            Port = PortaPadrao;
        }

        /// <summary>Verdadeiro quando a origem (connection string ou DSN) foi encontrada e lida.</summary>
        public bool Found { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public string Database { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        /// <summary>Preenche a partir de pares chave/valor, aceitando os sinônimos de Npgsql e psqlODBC.</summary>
        internal void preencher(IDictionary<string, string> valores)
        {
            Host = primeiro(valores, "Host", "Server", "Servername", "Data Source", "Address");
            Database = primeiro(valores, "Database", "Initial Catalog", "DB");
            Username = primeiro(valores, "Username", "User Name", "User Id", "UserId", "User", "UID");
            Password = primeiro(valores, "Password", "PWD", "PSW");

            int porta;
            string textoPorta = primeiro(valores, "Port");
            Port = int.TryParse(textoPorta, out porta) ? porta : PortaPadrao;
        }

        private static string primeiro(IDictionary<string, string> valores, params string[] chaves)
        {
            foreach (string chave in chaves)
            {
                string valor;
                if (valores.TryGetValue(chave, out valor) && !string.IsNullOrEmpty(valor))
                    return valor;
            }
            return null;
        }
    }

    public static class ConnectionString
    {
        /// <summary>
        /// Lê uma connection string no formato do Npgsql (Host=..;Port=..;Database=..;Username=..;Password=..).
        /// Uma connection string do Entity Framework é aceita: usa-se o "provider connection string" de dentro dela.
        /// </summary>
        public static Connection BuscaDados(string connectionString)
        {
            Connection retorno = new Connection();
            if (string.IsNullOrWhiteSpace(connectionString))
                return retorno;

            DbConnectionStringBuilder construtor = new DbConnectionStringBuilder();
            construtor.ConnectionString = connectionString;

            object interna;
            if (construtor.TryGetValue("provider connection string", out interna) && interna != null)
                construtor.ConnectionString = interna.ToString();

            Dictionary<string, string> valores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string chave in construtor.Keys)
            {
                object valor = construtor[chave];
                valores[chave] = valor == null ? null : valor.ToString();
            }

            retorno.preencher(valores);
            retorno.Found = !string.IsNullOrEmpty(retorno.Host);
            return retorno;
        }
    }

    public static class ODBC
    {
        private const string chaveOdbcIni = @"SOFTWARE\ODBC\ODBC.INI\";
        private const string chaveOdbcIni32 = @"SOFTWARE\WOW6432Node\ODBC\ODBC.INI\";

        /// <summary>
        /// Procura o DSN: no Windows no registro (usuário, depois máquina), nos demais sistemas nos odbc.ini do unixODBC
        /// ($ODBCINI, ~/.odbc.ini, $ODBCSYSINI/odbc.ini, /etc/odbc.ini, /usr/local/etc/odbc.ini). Found = false quando não existe.
        /// </summary>
        public static Connection findDSN(string nomeDsn)
        {
            Connection retorno = new Connection();
            if (string.IsNullOrWhiteSpace(nomeDsn))
                return retorno;

            IDictionary<string, string> valores = Environment.OSVersion.Platform == PlatformID.Win32NT
                ? buscaNoRegistro(nomeDsn.Trim())
                : buscaNosArquivosIni(nomeDsn.Trim());

            if (valores != null)
            {
                retorno.preencher(valores);
                retorno.Found = true;
            }
            return retorno;
        }

        private static IDictionary<string, string> buscaNoRegistro(string nomeDsn)
        {
            RegistryKey[] raizes = { Registry.CurrentUser, Registry.LocalMachine, Registry.LocalMachine };
            string[] caminhos = { chaveOdbcIni, chaveOdbcIni, chaveOdbcIni32 };
            for (int i = 0; i < raizes.Length; i++)
            {
                try
                {
                    using (RegistryKey chave = raizes[i].OpenSubKey(caminhos[i] + nomeDsn))
                    {
                        if (chave == null)
                            continue;

                        Dictionary<string, string> valores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        foreach (string nome in chave.GetValueNames())
                        {
                            object valor = chave.GetValue(nome);
                            valores[nome] = valor == null ? null : valor.ToString();
                        }
                        return valores;
                    }
                }
                catch (System.Security.SecurityException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            return null;
        }

        private static IDictionary<string, string> buscaNosArquivosIni(string nomeDsn)
        {
            foreach (string arquivo in arquivosIni())
            {
                if (!File.Exists(arquivo))
                    continue;

                IDictionary<string, string> secao;
                try
                {
                    secao = lerSecaoIni(arquivo, nomeDsn);
                }
                catch (IOException)
                {
                    continue;
                }
                catch (UnauthorizedAccessException)
                {
                    continue;
                }
                if (secao != null)
                    return secao;
            }
            return null;
        }

        private static IEnumerable<string> arquivosIni()
        {
            string odbcIni = Environment.GetEnvironmentVariable("ODBCINI");
            if (!string.IsNullOrEmpty(odbcIni))
                yield return odbcIni;

            string pessoal = Environment.GetEnvironmentVariable("HOME");
            if (string.IsNullOrEmpty(pessoal))
                pessoal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!string.IsNullOrEmpty(pessoal))
                yield return Path.Combine(pessoal, ".odbc.ini");

            string odbcSysIni = Environment.GetEnvironmentVariable("ODBCSYSINI");
            if (!string.IsNullOrEmpty(odbcSysIni))
                yield return Path.Combine(odbcSysIni, "odbc.ini");

            yield return "/etc/odbc.ini";
            yield return "/usr/local/etc/odbc.ini";
        }

        /// <summary>Chaves e valores da seção [nomeSecao] de um arquivo ini; null quando a seção não existe.</summary>
        private static IDictionary<string, string> lerSecaoIni(string arquivo, string nomeSecao)
        {
            Dictionary<string, string> valores = null;
            foreach (string linhaOriginal in File.ReadAllLines(arquivo))
            {
                string linha = linhaOriginal.Trim();
                if (linha.Length == 0 || linha[0] == ';' || linha[0] == '#')
                    continue;

                if (linha[0] == '[')
                {
                    if (valores != null)
                        break;

                    int fim = linha.IndexOf(']');
                    string secao = (fim > 0 ? linha.Substring(1, fim - 1) : linha.Substring(1)).Trim();
                    if (string.Equals(secao, nomeSecao, StringComparison.OrdinalIgnoreCase))
                        valores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    continue;
                }

                if (valores == null)
                    continue;

                int igual = linha.IndexOf('=');
                if (igual <= 0)
                    continue;

                valores[linha.Substring(0, igual).Trim()] = linha.Substring(igual + 1).Trim();
            }
            return valores;
        }
    }
}
