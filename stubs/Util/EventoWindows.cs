// Stand-in for the maker's Util library (not served here), written from its callers:
// records an exception in the Windows event log; elsewhere (Mono, Linux) or when that fails,
// writes one line to standard error. Never throws.
using System;
using System.Diagnostics;

namespace Util
{
    public static class EventoWindows
    {
        // Limite de tamanho de uma mensagem do log de eventos do Windows.
        private const int tamanhoMaximoMensagem = 31000;

        public static void GravarEvento(string origem, string log, Exception excecao, EventLogEntryType tipo)
        {
            try
            {
                string mensagem = excecao == null
                    ? ""
                    : ExcesaoTrataMensagem.trataException(excecao) + Environment.NewLine + excecao.StackTrace;

                if (gravarNoLogDoWindows(origem, log, mensagem, tipo))
                    return;

                Console.Error.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}/{3}: {4}",
                    DateTime.Now, tipo, log, origem,
                    mensagem.Replace("\r", " ").Replace("\n", " ")));
            }
            catch
            {
                // Gravar o evento nunca pode derrubar quem chamou.
            }
        }

        private static bool gravarNoLogDoWindows(string origem, string log, string mensagem, EventLogEntryType tipo)
        {
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            bool mono = Type.GetType("Mono.Runtime") != null;
            if (!windows || mono || string.IsNullOrEmpty(origem))
                return false;

            try
            {
                if (!EventLog.SourceExists(origem))
                    EventLog.CreateEventSource(origem, string.IsNullOrEmpty(log) ? "Application" : log);

                if (mensagem.Length > tamanhoMaximoMensagem)
                    mensagem = mensagem.Substring(0, tamanhoMaximoMensagem);

                EventLog.WriteEntry(origem, mensagem, tipo);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
