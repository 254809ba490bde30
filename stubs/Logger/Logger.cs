// Stand-in for the maker's Logger library (not served here): writes log lines to a file
// and keeps the registry of the running service and its parameters. Written from its callers.
using System;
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
            debug("Logger", "Serviço iniciado: " + service?.nome);
        }

        public static void loadParameter()
        {
            if (service == null) return;
            foreach (var parametro in service.parametros)
                parametro.valor = parametro.valor ?? parametro.valorPadrao;
        }

        public static string buscaParametro(string nome)
        {
            var parametro = service?.parametros.FirstOrDefault(p => p.nome == nome);
            return parametro == null ? "" : (parametro.valor ?? parametro.valorPadrao ?? "");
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
