// Servicos.exe <processo>: registra o serviço do processo no Logger, como o SolreZo.Authenticator registra o SolreZo,
// e executa um ciclo do processo, como um disparo do temporizador do serviço Windows.
using System;
using System.Collections.Generic;
using System.Linq;
using Logger;

namespace Servicos
{
    public static class Programa
    {
        public static readonly Dictionary<string, Processo> processos = new Processo[]
        {
            new Exportacao(), new Email(), new PreExportacao(), new ImportacaoEdi(), new EdiAutomatico(),
            new Rastreadora(), new Ralvarel(), new PracaPedagio(), new NorveTor()
        }.ToDictionary(p => p.nome.ToLowerInvariant());

        public static int Main(string[] args)
        {
            Processo processo;
            if (args.Length != 1 || !processos.TryGetValue(args[0].ToLowerInvariant(), out processo))
            {
                Console.Error.WriteLine("uso: Servicos.exe <" + string.Join("|", processos.Keys) + ">");
                return 2;
            }
            try
            {
                Iniciar(processo);
                processo.Executar();
                return 0;
            }
            catch (Exception e)
            {
                Logger.Logger.error(processo.nome, e);
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        /// <summary>Registra o serviço e seus parâmetros (gravando os que faltam com o valor padrão) e os carrega.</summary>
        public static void Iniciar(Processo processo)
        {
            Logger.Logger.Connection("Context");
            string versao = System.Configuration.ConfigurationManager.AppSettings["versao"] ?? "0.0.0";
            Logger.Logger.service = new Service(processo.codigo, processo.nome, processo.descricao, versao);
            foreach (Parametro parametro in processo.parametros)
                Logger.Logger.service.AddParametro(parametro);
            Logger.Logger.inicia();
            Logger.Logger.loadParameter();
        }
    }
}
