using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Logger;
using Logger.Util.Enums;
using Model.Enums;

namespace Servicos
{
    /// <summary>EDI automático: geração dos intervalos e das programações pendentes</summary>
    public class EdiAutomatico : Processo
    {
        public override int codigo { get { return 45; } }

        public override string nome { get { return "EdiAutomatico"; } }

        public override string descricao { get { return "EDI automático: geração dos intervalos e das programações pendentes"; } }

        public override IEnumerable<Parametro> parametros
        {
            get
            {
                return new Parametro[]
                {
                    new Parametro("TipoArquivoDigital", "Tipo de arquivo digital dos arquivos gerados", FormatoCampo.TEXTO, "1"),
                };
            }
        }

        /// <summary>
        /// Gera os intervalos das programações e, para cada execução a gerar, guarda como arquivo digital o arquivo que ela produziu na pasta
        /// de exportação do EDI e atualiza sua situação. A geração do arquivo (o relatório do EDI com os parâmetros da programação) e o envio
        /// por e-mail/FTP das execuções pendentes não estão na BLL.
        /// </summary>
        public override void Executar()
        {
            BLL.EdiAutomaticoLog ediAutomaticoLog = new BLL.EdiAutomaticoLog();
            ediAutomaticoLog.geraIntervalo();
            foreach (Model.EdiAutomaticoLog log in ediAutomaticoLog.buscarProgramacao())
            {
                try
                {
                    Model.EdiAutomatico ediAutomatico = new BLL.EdiAutomatico().busca(log.grupo, log.empresa, log.sequencia_id);
                    List<Model.EdiAutomaticoProgramacaoParametro> parametros = new BLL.EdiAutomaticoProgramacaoParametro().buscaParametro(log);
                    Logger.Logger.debug(this.ToString(), "Relatório " + ediAutomatico.nomeRelatorio + ", " + log.keyToString() + "parâmetros: " + string.Join(", ", parametros.Select(p => p.nomeParametro + " = " + p.valorParametro)));
                    string caminho = Path.Combine(ediAutomatico.diretorioExportacao ?? "", log.nomeArquivo ?? "");
                    if (!File.Exists(caminho))
                    {
                        Logger.Logger.debug(this.ToString(), "Arquivo não gerado: " + caminho);
                        ediAutomaticoLog.atualizaSituacaoEdiAutomaticoLog(log, SituacaoArquivoEdiAutomatico.ErroAoGerar);
                        continue;
                    }
                    new BLL.ArquivoDigital().incluir(log, string.Join(";", log.key()), log.nomeArquivo, File.ReadAllBytes(caminho));
                    ediAutomaticoLog.atualizaSituacaoEdiAutomaticoLog(log, SituacaoArquivoEdiAutomatico.Processado, log.nomeArquivo);
                }
                catch (Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    ediAutomaticoLog.atualizaSituacaoEdiAutomaticoLog(log, SituacaoArquivoEdiAutomatico.ErroAoGerar);
                }
            }
        }
    }
}
