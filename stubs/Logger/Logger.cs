// Stand-in for the maker's Logger library (not served here): writes log lines to a file
// and keeps the registry of the running service and its parameters. Written from its callers.
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;

namespace Logger
{
    public class LogRetorno
    {
        public string mensagem { get; set; }
    }

    public static class Logger
    {
        private static readonly object trava = new object();

        public static bool isDebug { get; set; }

        public static Service service { get; set; }

        public static string nomeConexao { get; private set; }

        public static void Connection(string nomeConnectionString)
        {
            nomeConexao = nomeConnectionString;
        }

        public static void inicia()
        {
            if (service == null || service.iniciado) return;
            executa(@"INSERT INTO manutencao.gerenciamentoservico AS s (codigoservico, nome, descricao, versao, dtultimaexecucao, tipo, ativoinativo)
                VALUES (@codigo, @nome, @descricao, @versao, @agora, 0, 1)
                ON CONFLICT (codigoservico) DO UPDATE SET nome = @nome, descricao = @descricao, versao = @versao, dtultimaexecucao = @agora",
                c => { },
                "codigo", service.codigo, "nome", service.nome, "descricao", service.descricao, "versao", service.versao, "agora", DateTime.Now);
            service.iniciado = true;
            debug("Logger", "Serviço iniciado: " + service.nome);
        }

        /// <summary>Records the registered parameters that the table lacks (once a process), with their defaults, then reads all values.</summary>
        public static void loadParameter()
        {
            if (service == null) return;
            foreach (var parametro in service.parametros.Where(p => !service.gravados.Contains(p.nome)).ToList())
                if (executa(@"INSERT INTO manutencao.gerenciamentoservico_parametro (codigoservico, nomeparametro, descricaoparametro, formatoparametro, valorparametro, visivel, lista)
                    VALUES (@codigo, @nome, @descricao, @formato, @valor, 1, 0) ON CONFLICT (codigoservico, nomeparametro) DO NOTHING",
                    c => { },
                    "codigo", service.codigo, "nome", parametro.nome, "descricao", parametro.descricao, "formato", (int)parametro.formato, "valor", parametro.valorPadrao))
                    service.gravados.Add(parametro.nome);
            foreach (var parametro in service.parametros)
                parametro.valor = null;
            executa("SELECT nomeparametro, valorparametro FROM manutencao.gerenciamentoservico_parametro WHERE codigoservico = @codigo",
                c =>
                {
                    using (var leitor = c.ExecuteReader())
                        while (leitor.Read())
                        {
                            var parametro = service.parametros.FirstOrDefault(p => p.nome == leitor.GetString(0));
                            if (parametro != null) parametro.valor = leitor.IsDBNull(1) ? "" : leitor.GetString(1);
                        }
                },
                "codigo", service.codigo);
        }

        /// <summary>The value stored for the running service (as loadParameter last read it, for a registered one);
        /// a registered parameter the table lacks is recorded with its default.</summary>
        public static string buscaParametro(string nome)
        {
            if (service == null) return "";
            var registrado = service.parametros.FirstOrDefault(p => p.nome == nome);
            if (registrado != null && registrado.valor != null) return registrado.valor;
            string valor = null;
            var lido = executa("SELECT valorparametro FROM manutencao.gerenciamentoservico_parametro WHERE codigoservico = @codigo AND nomeparametro = @nome",
                c => { var v = c.ExecuteScalar(); valor = v == null ? null : (v as string ?? ""); },
                "codigo", service.codigo, "nome", nome);
            if (valor == null && registrado != null)
            {
                if (lido) loadParameter();
                return registrado.valor ?? registrado.valorPadrao ?? "";
            }
            return valor ?? "";
        }

        /// <summary>Runs a command on the connection named by Connection() (default "Context"); false when the database can't be reached.</summary>
        private static bool executa(string sql, Action<DbCommand> acao, params object[] parametros)
        {
            try
            {
                var configuracao = ConfigurationManager.ConnectionStrings[nomeConexao ?? "Context"];
                var fabrica = DbProviderFactories.GetFactory(configuracao.ProviderName);
                using (var conexao = fabrica.CreateConnection())
                {
                    conexao.ConnectionString = configuracao.ConnectionString;
                    conexao.Open();
                    using (var comando = conexao.CreateCommand())
                    {
                        comando.CommandText = sql;
                        for (int i = 0; i < parametros.Length; i += 2)
                        {
                            var parametro = comando.CreateParameter();
                            parametro.ParameterName = (string)parametros[i];
                            parametro.Value = parametros[i + 1] ?? DBNull.Value;
                            comando.Parameters.Add(parametro);
                        }
                        if (sql.StartsWith("SELECT")) acao(comando); else comando.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                grava("ERROR", "Logger", "Parâmetros do serviço: " + e.Message, null);
                return false;
            }
        }

        public static LogRetorno error(string origem, Exception ex)
        {
            return grava("ERROR", origem, ex?.Message, ex?.ToString());
        }

        public static LogRetorno error(string origem, string mensagem, string detalhe)
        {
            return grava("ERROR", origem, mensagem, detalhe);
        }

        public static LogRetorno error(string origem, string mensagem, string detalhe, int? codigo, int? grupo, int? empresa, int? filial, int? unidade,
            int? diferenciadorNumero, int? serie, long? id, string nome, string complemento = null)
        {
            return grava("ERROR", origem, mensagem, chaves(detalhe, codigo, grupo, empresa, filial, unidade, diferenciadorNumero, serie, id, nome, complemento));
        }

        public static LogRetorno debug(string origem, string mensagem)
        {
            return grava("DEBUG", origem, mensagem, null);
        }

        public static LogRetorno debug(string origem, string mensagem, string detalhe)
        {
            return grava("DEBUG", origem, mensagem, detalhe);
        }

        public static LogRetorno debug(string origem, Exception ex)
        {
            return grava("DEBUG", origem, ex?.Message, ex?.ToString());
        }

        public static LogRetorno debug(string origem, string mensagem, string detalhe, int? codigo, int? grupo, int? empresa, int? filial, int? unidade,
            int? diferenciadorNumero, int? serie, long? id, string nome, string complemento = null)
        {
            return grava("DEBUG", origem, mensagem, chaves(detalhe, codigo, grupo, empresa, filial, unidade, diferenciadorNumero, serie, id, nome, complemento));
        }

        public static LogRetorno warning(string origem, string mensagem, string detalhe)
        {
            return grava("WARNING", origem, mensagem, detalhe);
        }

        public static LogRetorno sql(string comando, string transacao)
        {
            return isDebug ? grava("SQL", "transacao " + transacao, comando, null) : new LogRetorno();
        }

        private static string chaves(params object[] valores)
        {
            return string.Join(" ", valores.Where(v => v != null));
        }

        private static LogRetorno grava(string nivel, string origem, string mensagem, string detalhe)
        {
            var linha = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}{4}", DateTime.Now, nivel, origem, mensagem,
                string.IsNullOrEmpty(detalhe) ? "" : " | " + detalhe);
            try
            {
                var pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                lock (trava)
                {
                    Directory.CreateDirectory(pasta);
                    File.AppendAllText(Path.Combine(pasta, DateTime.Now.ToString("yyyyMMdd") + ".log"), linha + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                Console.Error.WriteLine(linha);
            }
            return new LogRetorno { mensagem = linha };
        }
    }
}
