/*
 * Registers scheduled process 42, which turns the occurrence queue into e-mails. It declares its
 * configurable parameters with their defaults and hands the queue processing to Tarefas.Executar.
 */
using System.Collections.Generic;
using Logger;
using Logger.Util.Enums;

namespace Servicos
{
    /// <summary>Geração dos e-mails da fila de ocorrências</summary>
    public class Email : Processo
    {
        public override int codigo { get { return 42; } }

        public override string nome { get { return "Email"; } }

        public override string descricao { get { return "Geração dos e-mails da fila de ocorrências"; } }

        public override IEnumerable<Parametro> parametros
        {
            get
            {
                // A new array is built on each read. NUMEROTHREAD defaults to "5", and the Ixlanor
                // URLs and the export description default to empty strings.
                return new Parametro[]
                {
                    new Parametro("NUMEROTHREAD", "Número de processamentos simultâneos", FormatoCampo.TEXTO, "5"),
                    new Parametro("URLIXLANOR", "URL do Ixlanor (criptografia dos links enviados)", FormatoCampo.TEXTO, ""),
                    new Parametro("URLIXLANORANONIMO", "URL anônima do Ixlanor dos links enviados", FormatoCampo.TEXTO, ""),
                    new Parametro("DESCRICAOEXPORTACAOARQUIVO", "Descrição da exportação de arquivo gerada", FormatoCampo.TEXTO, ""),
                };
            }
        }

        public override void Executar()
        {
            // ProcessaFilaExportacao is passed as a delegate bound to a new
            // BLL.GeracaoEmailOcorrencia created on each run.
            Tarefas.Executar(new BLL.GeracaoEmailOcorrencia().ProcessaFilaExportacao);
        }
    }
}
