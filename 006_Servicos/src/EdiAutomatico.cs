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
        /// Gera os intervalos das programações e, para cada execução a gerar, gera o arquivo dela na pasta de exportação do EDI (o relatório
        /// do EDI com os parâmetros da programação), guarda-o como arquivo digital e atualiza sua situação. O envio por e-mail/FTP das
        /// execuções pendentes não está na BLL.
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
                    byte[] arquivo = GerarArquivo(ediAutomatico, parametros, log.nomeArquivo ?? "");
                    Util.Arquivo.gravarArquivo(caminho, arquivo);
                    new BLL.ArquivoDigital().incluir(log, string.Join(";", log.key()), log.nomeArquivo, arquivo);
                    ediAutomaticoLog.atualizaSituacaoEdiAutomaticoLog(log, SituacaoArquivoEdiAutomatico.Processado, log.nomeArquivo);
                }
                catch (Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    ediAutomaticoLog.atualizaSituacaoEdiAutomaticoLog(log, SituacaoArquivoEdiAutomatico.ErroAoGerar);
                }
            }
        }

        /// <summary>
        /// O arquivo de uma execução, como o exportador RPT da exportação (BLL.Service.ElleRexDocumento.RPT.gerarArquivo) o faz: a última versão
        /// do relatório de nome nomeRelatorio (arquivo.relatorio), a conexão ODBC alternativa do EDI (senão a da connection string Context), os
        /// parâmetros da programação, pelo BLL.RPT.Imprimir; PDF ou texto pela extensão do nome do arquivo.
        /// </summary>
        private static byte[] GerarArquivo(Model.EdiAutomatico ediAutomatico, List<Model.EdiAutomaticoProgramacaoParametro> parametros, string nomeArquivo)
        {
            Model.Arquivo.Relatorio relatorio;
            Model.Arquivo.RelatorioUpload relatorioUpload;
            using (DAL.Repositorio.Arquivo.Relatorio relatorios = new DAL.Repositorio.Arquivo.Relatorio())
                relatorio = relatorios.getWhere(r => r.nomeRelatorio == ediAutomatico.nomeRelatorio).OrderBy(r => r.id).FirstOrDefault();
            if (relatorio == null)
                throw new Exception("Relatório " + ediAutomatico.nomeRelatorio + " não encontrado em arquivo.relatorio.");
            using (DAL.Repositorio.Arquivo.RelatorioUpload uploads = new DAL.Repositorio.Arquivo.RelatorioUpload())
                relatorioUpload = uploads.buscaUltimaVersao(relatorio.id);

            // sem ODBC alternativo, o BLL.RPT.Imprimir usa a conexão da connection string Context
            Model.RPT.ConexaoBancoDados conexaoBancoDados = null;
            if (!string.IsNullOrEmpty(ediAutomatico.nomeOdbcAlternAtivo))
            {
                Util.Connection odbc = Util.ODBC.findDSN(ediAutomatico.nomeOdbcAlternAtivo);
                conexaoBancoDados = odbc.Found
                    ? new Model.RPT.ConexaoBancoDados { servidor = odbc.Host, porta = odbc.Port.ToString(), banco = odbc.Database, usuario = odbc.Username, senha = odbc.Password }
                    : new Model.RPT.ConexaoBancoDados { servidor = ediAutomatico.nomeOdbcAlternAtivo, banco = ediAutomatico.nomeDataBaseAlternAtivo,
                        usuario = ediAutomatico.usuarioOdbcAlternAtivo, senha = ediAutomatico.senhaOdbcAlternAtivo };
            }

            bool pdf = Path.GetExtension(nomeArquivo).ToUpper() == ".PDF";
            Model.RPT.SolicitacaoImpressao solicitacao = new Model.RPT.SolicitacaoImpressao();
            solicitacao.rpts.Add(new Model.RPT.RPT
            {
                idRelatorio = relatorio.id,
                idRelatorioUpload = relatorioUpload.id,
                conexaoBancoDados = conexaoBancoDados,
                nomeArquivoPDF = pdf ? nomeArquivo : Path.GetFileNameWithoutExtension(nomeArquivo) + ".txt",
                tipoArquivo = pdf ? Model.RPT.tipoGeracao.PDF : Model.RPT.tipoGeracao.Texto,
                parametros = parametros.Select(p => new Model.RPT.Parametro { nome = p.nomeParametro, valor = p.valorParametro }).ToList()
            });
            Model.RPT.RetornoImpressao retorno = new BLL.RPT.Imprimir().imprimir(solicitacao);
            if (retorno.situacaoProcessamentoDocumentos != Model.RPT.SituacaoProcessamento.Processado)
                throw new Exception(retorno.mensagemResposta);
            Model.RPT.RetornoImpressaoDocumento documento = retorno.retornoImpressaoDocumento.FirstOrDefault();
            if (documento.situacaoProcessamentoDocumento != Model.RPT.SituacaoProcessamentoDocumento.Processado)
                throw new Exception(documento.mensagemResposta);
            return documento.arquivoGerado;
        }
    }
}
