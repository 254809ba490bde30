/*
 * Records the result of processing an EDI import and answers lookups about earlier runs.
 * `gravaRetornoProcessamento` runs its work in one transaction shared by every repository it uses.
 * It loads the import and its schedule, builds the processed record, stores the file as a binary
 * row when needed, saves the record, moves the schedule's last generation date forward and, on
 * success or warning, saves the related documents.
 */
using DAL.Repositorio.Arquivo;
using Logger;
using System;
using System.IO;
using System.Linq.Expressions;

namespace BLL.Arquivo
{
    public class EdiImportacaoProcessado
    {
        public void inserir(Model.Arquivo.EdiImportacaoProcessado processado)
        {
            new DAL.Repositorio.Arquivo.EdiImportacaoProcessado().inserir(processado);
        }

        public bool buscaArquivoNome(int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, string nomeArquivo)
        {
            return new DAL.Repositorio.Arquivo.EdiImportacaoProcessado().buscaPorNome(grupo, empresa, filial, unidade, cnpjCpfCodigo, nomeArquivo);
        }

        public bool buscaArquivoNome(Model.Arquivo.EdiImportacao ediImportacao, string nomeArquivo)
        {
            return new DAL.Repositorio.Arquivo.EdiImportacaoProcessado().buscaPorNome(ediImportacao, nomeArquivo);
        }

        public DateTime buscaUltimaExecuxao(long idHorario)
        {
            // When the repository finds no previous run, the current time is returned instead of
            // null.
            return new DAL.Repositorio.Arquivo.EdiImportacaoProcessado().buscaUltimaExecuxao(idHorario) ?? DateTime.Now;
        }

        public void gravaRetornoProcessamento(long idProgramacao, long idProgramacaoHorario, Model.EdiImportacao.RetornoProcessamentoArquivo retorno, FileInfo fileInfo)
        {
            using (DAL.ITransacao transacao = new DAL.Transacao().begin())
            {
                try
                {
                    // All these repositories take the same transaction, so the commit or rollback
                    // covers every write below.
                    DAL.Repositorio.Arquivo.ArquivoBinario arquivoDb = new DAL.Repositorio.Arquivo.ArquivoBinario(transacao);
                    DAL.Repositorio.Arquivo.EdiImportacaoProcessado processadoDb = new DAL.Repositorio.Arquivo.EdiImportacaoProcessado(transacao);
                    DAL.Repositorio.Arquivo.EdiImportacaoHorario horarioDb = new DAL.Repositorio.Arquivo.EdiImportacaoHorario(transacao);

                    Model.Arquivo.EdiImportacao ediImportacao = new DAL.Repositorio.Arquivo.EdiImportacao(transacao).get(idProgramacao);
                    Model.Arquivo.EdiImportacaoHorario ediImportacaoHorario = horarioDb.get(idProgramacaoHorario);
                    Model.Arquivo.EdiImportacaoProcessado processado = new Model.Arquivo.EdiImportacaoProcessado();

                    // Group, company, branch and unit come from the result when they are set and
                    // from the import configuration otherwise. The placeholder file name is kept
                    // only when no file is given.
                    processado = new Model.Arquivo.EdiImportacaoProcessado
                    {
                        grupo = retorno.grupo == null ? ediImportacao.grupo : retorno.grupo,
                        empresa = retorno.empresa == null ? ediImportacao.empresa : retorno.empresa,
                        filial = retorno.filial == null ? ediImportacao.filial : retorno.filial,
                        unidade = retorno.unidade == null ? ediImportacao.unidade : retorno.unidade,
                        usuarioImportacao = ediImportacao.usuarioInclusao,
                        cnpjCpfCodigo = ediImportacao.cnpjCpfCodigo,
                        idEdiImportacao = ediImportacao.id,
                        idEdiImportacaoHorario = ediImportacaoHorario.id,
                        dtImportacao = DateTime.Now,
                        dtinc = DateTime.Now,
                        ediTipo = ediImportacao.codigoEdi,
                        excluido = 2,
                        identificadorArquivo = retorno.identificadorIntercambio,
                        situacao = retorno.situacaoArquivo,
                        erroImportacao = retorno.erroImportacao,
                        nomeArquivo = "Função de Importação"
                    };

                    // With no file there is no binary row, and the identifier is left as the
                    // result gave it.
                    if (fileInfo != null)
                    {

                        if (retorno.idArquivoBinario == null)
                        {
                            // Only a non-XML file with no binary id in the result is read fully
                            // into memory and stored, with tipoArquivo_id 4 and storage
                            // configuration 1. An XML file in that case leaves idArquivoBinario_id
                            // unset.
                            if (fileInfo.Extension.ToLower() != ".xml")
                            {
                                Model.Arquivo.ArquivoBinario arquivoBinario = new Model.Arquivo.ArquivoBinario
                                {
                                    grupo = retorno.grupo == null ? ediImportacao.grupo : retorno.grupo,
                                    empresa = retorno.empresa == null ? ediImportacao.empresa : retorno.empresa,
                                    filial = retorno.filial == null ? ediImportacao.filial : retorno.filial,
                                    unidade = retorno.unidade == null ? ediImportacao.unidade : retorno.unidade,
                                    dtinc = DateTime.Now,
                                    nomeArquivo = fileInfo.Name,
                                    tipoArquivo_id = 4,
                                    conteudoArquivo = File.ReadAllBytes(fileInfo.FullName),
                                    extensao = fileInfo.Extension,
                                    tamanho = fileInfo.Length,
                                    idconfiguracaoarmazenamento = 1,

                                };

                                arquivoDb.insert(arquivoBinario);
                                // Links the processed record to the binary row just inserted.
                                processado.idArquivoBinario_id = arquivoBinario.id;
                            }
                        }
                        else
                        {
                            processado.idArquivoBinario_id = retorno.idArquivoBinario;
                        }

                        processado.nomeArquivo = fileInfo.Name;
                        // An empty identifier from the result falls back to the file name.
                        processado.identificadorArquivo = (string.IsNullOrEmpty(processado.identificadorArquivo) ? fileInfo.Name : processado.identificadorArquivo);
                    }

                    // The processed record is saved before its documents, because inserirLista
                    // receives it as their owner.
                    processadoDb.inserir(processado);


                    // The schedule's last generation date is set to the result's import date, not
                    // to the current time.
                    ediImportacaoHorario.dtUltimaGeracao = retorno.dtImportacao;
                    horarioDb.update(ediImportacaoHorario);

                    // Documents are saved only for the Sucesso and Atencao outcomes.
                    if (retorno.situacaoArquivo == Model.Enums.SituacaoArquivo.Sucesso ||
                        retorno.situacaoArquivo == Model.Enums.SituacaoArquivo.Atencao)
                    {
                        new DAL.Repositorio.Arquivo.EdiImportacaoProcessadoDocumento(transacao)
                            .inserirLista(retorno.documento, processado);
                    }

                    transacao.commit();
                }
                catch (Exception e)
                {
                    // Any failure rolls back every write of this call and is logged without being
                    // rethrown, so the caller gets no sign that it failed.
                    transacao.rollback();
                    Logger.Logger.error(ToString(), e);
                }
            }
        }
    }
}
