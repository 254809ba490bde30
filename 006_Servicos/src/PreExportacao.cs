/*
 * Registers the pre-export process under code 43 and runs one queue pass of PreExportacaoArquivo
 * through Tarefas, so the run ends only after the tasks that pass starts.
 */
using System.Collections.Generic;
using Logger;
using Logger.Util.Enums;

namespace Servicos
{
    /// <summary>Pré-exportação dos pacotes de documentos (PDF, XML e EDI)</summary>
    public class PreExportacao : Processo
    {
        public override int codigo { get { return 43; } }

        public override string nome { get { return "PreExportacao"; } }

        public override string descricao { get { return "Pré-exportação dos pacotes de documentos (PDF, XML e EDI)"; } }

        public override IEnumerable<Parametro> parametros
        {
            get
            {
                // NUMEROTHREAD defaults to 5 and URLEDIWS to empty text, and Iniciar adds both to
                // the Logger service.
                return new Parametro[]
                {
                    new Parametro("NUMEROTHREAD", "Número de processamentos simultâneos", FormatoCampo.TEXTO, "5"),
                    new Parametro("URLEDIWS", "URL do EDIWS", FormatoCampo.TEXTO, ""),
                };
            }
        }

        public override void Executar()
        {
            Tarefas.Executar(new BLL.Arquivo.PreExportacaoArquivo().ProcessaFilaPreExportacaoArquivo);
        }
    }
}
