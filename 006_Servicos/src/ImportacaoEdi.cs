/*
 * Runs scheduled EDI imports. Each schedule is reloaded by key together with its import
 * configuration. Then either a named function is called with the schedule's parameters, or the
 * configured source folder is scanned and each file with no recorded result goes through Importar.
 * Every result is recorded against the configuration and schedule, the schedule's last-generation
 * time is set once its work finishes, and a failure inside one schedule is logged before the loop
 * moves on. Importar picks the importer by tipoImportacao, then by codigoEdi 360 or 404, else the
 * generic importer, and CTF processing runs once after all schedules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BLL.JalriVan;
using Logger;
using Logger.Util.Enums;
using Model;
using Model.Base;
using Model.EdiImportacao;
using Model.Enums;
using Model.Enums.EdiImportacao;

namespace Servicos
{
    /// <summary>Importação agendada dos arquivos EDI e processamento dos CTF</summary>
    public class ImportacaoEdi : Processo
    {
        public override int codigo { get { return 44; } }

        /// <summary>
        /// Programa keys processes by this name in lower case, so the command-line argument is
        /// importacaoedi.
        /// </summary>
        public override string nome { get { return "ImportacaoEdi"; } }

        public override string descricao { get { return "Importação agendada dos arquivos EDI e processamento dos CTF"; } }

        public override IEnumerable<Parametro> parametros
        {
            get
            {
                // A new array is built on each read, and Iniciar adds each entry to the Logger
                // service, with the default kept as text.
                return new Parametro[]
                {
                    new Parametro("TamanhoArquivoComprovante", "Tamanho máximo do arquivo de comprovante", FormatoCampo.TEXTO, "2048"),
                };
            }
        }

        /// <summary>Para cada agendamento ativo: importa os arquivos da pasta ainda não processados e grava o retorno; então processa os CTF.</summary>
        public override void Executar()
        {
            // Both helpers are created once and shared by every schedule in the loop.
            BLL.Arquivo.EdiImportacaoHorario horarios = new BLL.Arquivo.EdiImportacaoHorario();
            BLL.Arquivo.EdiImportacaoProcessado processados = new BLL.Arquivo.EdiImportacaoProcessado();
            foreach (Model.Arquivo.EdiImportacaoHorario agendado in horarios.dataAlteracaoOuInclusaoMaiorOuTodos(null))
            {
                try
                {
                    Model.Arquivo.EdiImportacaoHorario horario = horarios.buscaPorChave((int)agendado.id);
                    Model.Arquivo.EdiImportacao ediImportacao = new BLL.Arquivo.EdiImportacao().buscaPorChave(horario.idEdiImportacao);
                    if (ediImportacao.tipoImportacao == TipoImportacao.Funcao)
                    {
                        new BLL.Arquivo.EdiImportacao().executaFuncaoGenerica(ediImportacao.nomeFuncao, horarios.buscarParametro(horario.id)
                            .Select(p => new ParametroFuncao { nome = p.nome, valor = p.valor, tipoParametroImportacao = p.tipoParametro }).ToList());
                        // Reached only if the function returned, since an exception skips this
                        // record and the last-generation update. No file is passed here.
                        processados.gravaRetornoProcessamento(ediImportacao.id, horario.id, new RetornoProcessamentoArquivo { situacaoArquivo = SituacaoArquivo.Processado, dtImportacao = DateTime.Now }, null);
                    }
                    else
                    {
                        // A null or empty mask becomes "*". GetFiles searches only the top folder,
                        // and a missing folder throws, which ends this schedule in the catch
                        // below.
                        foreach (FileInfo arquivo in new DirectoryInfo(ediImportacao.diretorioOrigem).GetFiles(string.IsNullOrEmpty(ediImportacao.mascaraArquivo) ? "*" : ediImportacao.mascaraArquivo))
                        {
                            // Only the configuration and the file name are checked, so a later
                            // file whose name is already recorded is skipped too.
                            if (processados.buscaArquivoNome(ediImportacao, arquivo.Name))
                                continue;
                            // Importar returns a result instead of throwing for import errors, so
                            // one bad file still gets recorded and the loop continues.
                            RetornoProcessamentoArquivo retorno = Importar(ediImportacao, arquivo);
                            retorno.dtImportacao = DateTime.Now;
                            Logger.Logger.debug(this.ToString(), "Fim da Importação do Arquivo " + arquivo.Name + " Situação da Importação: " + retorno.situacaoArquivo);
                            processados.gravaRetornoProcessamento(ediImportacao.id, horario.id, retorno, arquivo);
                        }
                    }
                    // Set only when every step above succeeded for this schedule.
                    horarios.UpdateDtUltimaGeracao(horario, DateTime.Now);
                }
                catch (Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                }
            }
            // Runs even when some schedules failed, and an exception here is not caught inside
            // Executar.
            new CTF().processa();
        }

        /// <summary>Carrega o arquivo pelo layout (codigoEdi) e o importa pelo tipo de importação.</summary>
        private RetornoProcessamentoArquivo Importar(Model.Arquivo.EdiImportacao edi, FileInfo arquivo)
        {
            // Null configuration fields become 0, e.g. unidade null gives 0. The generic path
            // below passes edi.filial and edi.unidade as they are.
            int grupo = edi.grupo ?? 0, empresa = edi.empresa ?? 0, filial = edi.filial ?? 0, unidade = edi.unidade ?? 0, codigo = edi.codigoEdi ?? 0;
            try
            {
                switch (edi.tipoImportacao)
                {
                    case TipoImportacao.CTF:
                    case TipoImportacao.PEDAGIO_TRANSPORTADORA:
                    case TipoImportacao.CTE_INTERNO:
                        return new CTF().importa(grupo, empresa, filial, unidade, edi.cnpjCpfCodigo, edi.usuarioInclusao, edi.tipoImportacao, arquivo,
                            (List<PreNotaFiscalSimples>)new CarregaDadosPreDocumento(typeof(PreNotaFiscalSimples), arquivo.FullName).CarregaDados(grupo, empresa, filial, unidade, codigo));
                    case TipoImportacao.Comprovante:
                        return new Comprovante().importa(grupo, empresa, filial, unidade, edi.cnpjCpfCodigo, edi.idImportacaoEdi_id, edi.usuarioInclusao, (int)edi.tipoImportacao, arquivo);
                    case TipoImportacao.PreDocumento:
                        return new BLL.PreXmlNfe().importa(grupo, empresa, filial, unidade, edi.cnpjCpfCodigo, edi.usuarioInclusao, edi.tipoImportacao,
                            ((IEnumerable)new CarregaDadosPreDocumento(typeof(Model.ImportacaoModelo.PreXmlNfe), arquivo.FullName).CarregaDados(grupo, empresa, filial, unidade, codigo)).Cast<IModel>().ToList(), arquivo);
                }
                // Checked only after the switch, so a type listed there never reaches these codes.
                // For example, codigoEdi 360 with type CTF still goes to CTF.
                if (codigo == 360)
                    return new BLL.JalriVan.Edi360().importa(grupo, empresa, filial, unidade, edi.cnpjCpfCodigo, edi.usuarioInclusao,
                        (Model.EdiImportacao.Edi360)new BLL.CarregaDados(typeof(Model.EdiImportacao.Edi360), arquivo.FullName).carregaDados(grupo, empresa, filial, unidade, codigo), arquivo);
                if (codigo == 404)
                    return new BLL.JalriVan.Edi404().importa(grupo, empresa, filial, unidade, edi.cnpjCpfCodigo, edi.usuarioInclusao,
                        (Model.EdiImportacao.Edi404)new BLL.CarregaDados(typeof(Model.EdiImportacao.Edi404), arquivo.FullName).carregaDados(grupo, empresa, filial, unidade, codigo), arquivo);
                // A null idImportacaoEdi_id becomes 0 here and in the call below.
                ArquivoEdi arquivoEdi = new CarregaDadosGenerica(arquivo.FullName).CarregaDados(grupo, empresa, edi.filial, edi.unidade, codigo, edi.idImportacaoEdi_id ?? 0);
                return new Generica().importa(grupo, empresa, edi.filial, edi.unidade, edi.cnpjCpfCodigo, edi.idImportacaoEdi_id ?? 0, edi.usuarioInclusao, edi.tipoImportacao, arquivo, arquivoEdi);
            }
            catch (Util.CarregaDadosException e)
            {
                Logger.Logger.error(this.ToString(), e);
                // A loader failure marks the file Com_Aviso, with the inner exception's message
                // when there is one.
                return new RetornoProcessamentoArquivo { situacaoArquivo = SituacaoArquivo.Com_Aviso, erroImportacao = e.InnerException == null ? e.Message : e.InnerException.Message };
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
                // Any other failure marks the file Invalido. For example, an exception wrapping
                // one whose message is "x" gives "Error: x".
                return new RetornoProcessamentoArquivo { situacaoArquivo = SituacaoArquivo.Invalido, erroImportacao = "Error: " + (e.InnerException == null ? e.Message : e.InnerException.Message) };
            }
        }
    }
}
