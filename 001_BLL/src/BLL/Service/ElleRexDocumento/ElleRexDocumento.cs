/*
 * Generates a Caqueedi EDI export file for a scheduled export. When geraEdi is 1 and the schedule
 * ran normally, gerarArquivo first records a new LoteExportacaoEdi batch. It then fills an
 * ArquivoExportacao through atribuiValorParametros and asks EdiExportacao.exportarEdi for the file
 * lines, which become UTF-8 bytes in a MemoryStream. For a schedule flagged as not executed, it
 * returns an empty-file result instead. On failure it deletes the batch it recorded, rolls back
 * and returns erro set with the batch fields cleared. regerarArquivo reloads an earlier run's
 * schedule and regenerates using that run's file name and time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Util;
using DAL;
using Model;
using DAL.Repositorio;
using Logger;
using Model.ImportExport;

namespace BLL.Service.ElleRexDocumento
{
    public class ElleRexDocumento
    {
        public void executa()
        {
            DAL.Repositorio.ExportacaoDocumento exportacaoDocumento = new DAL.Repositorio.ExportacaoDocumento();
            DAL.Repositorio.ExportacaoDocumentoDestino exportacaoDocumentoDestino = new DAL.Repositorio.ExportacaoDocumentoDestino();
        }
    }

    /// <summary>
    /// Classe de exportação de EDI - Caqueedi
    /// </summary>
    public class Caqueedi : Exportacao
    {
        /// <summary>
        /// construtor da classe
        /// </summary>
        protected Caqueedi()
        {
        }

        /// <summary>
        /// geração do arquivo na rotina de exportação
        /// </summary>
        /// <param name="exportacaoDocumento">rotina de exportação de documento</param>
        /// <param name="exportacaoDocumentoHorario">qual o horário que a rotina está sendo executada</param>
        /// <param name="nomeArquivo">nome do arquivo que a rotina vai gerar</param>
        /// <returns></returns>
        public override ArquivoExportacao gerarArquivo(Model.ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario, string nomeArquivo,
                                                     bool ishorarioNaoExecutado, DateTime? datahora)
        {
            // This instance is replaced when atribuiValorParametros returns, so the batch id set
            // on it is set again afterwards.
            ArquivoExportacao retorno = new ArquivoExportacao();
            Logger.Logger.debug(this.ToString(), "Inicio da Geração do Caqueedi", null);
            ITransacao trx = new Transacao().begin();
            DAL.Repositorio.LoteExportacaoEdi exportacaoEdiRepositorio = null;
            Model.LoteExportacaoEdi exportacaoEdiObj = new Model.LoteExportacaoEdi();
            // When no batch is created, this 0 is the lot number passed to atribuiValorParametros.
            exportacaoEdiObj.sequencia = 0; // atribuindo 0 para não dar erro de null
            // The same condition guards the batch fields and the delete in the catch, so those
            // only act on a batch created here.
            if (exportacaoDocumento.geraEdi == 1 && !ishorarioNaoExecutado)
            {
                // This repository is created without trx, so the catch removes the batch with
                // deletar instead of relying on the rollback.
                exportacaoEdiRepositorio = new DAL.Repositorio.LoteExportacaoEdi();
                exportacaoEdiObj.grupo = exportacaoDocumento.grupo;
                exportacaoEdiObj.empresa_id = exportacaoDocumento.empresa;
                // The batch number is a sequence per grupo and empresa.
                exportacaoEdiObj.sequencia = exportacaoEdiRepositorio.sequence(exportacaoDocumento.grupo, exportacaoDocumento.empresa);
                exportacaoEdiObj.filial = exportacaoDocumento.filial;
                exportacaoEdiObj.unidade_id = exportacaoDocumento.unidade;
                exportacaoEdiObj.dtinc = DateTime.Now;
                // A null usuarioInclusao is recorded as 0, here and in exportarEdi.
                exportacaoEdiObj.usuarioInclusao_id = exportacaoDocumento.usuarioInclusao == null ? 0 : exportacaoDocumento.usuarioInclusao.Value;
                exportacaoEdiObj.nomeArquivo = nomeArquivo;
                exportacaoEdiObj.origem = 3;
                exportacaoEdiObj.tipoArquivo = exportacaoDocumento.tipoArquivo;
                exportacaoEdiObj.tipoGeracao = 1;
                exportacaoEdiObj.situacao = 1;
                exportacaoEdiRepositorio.inserir(exportacaoEdiObj);
                retorno.idLoteExportacaoEDI = exportacaoEdiObj.sequencia;
            }

            try
            {
                DAL.Repositorio.EdiExportacao EdiExportacaoRepositorio = new DAL.Repositorio.EdiExportacao();

                // Reads the parameter values configured for this schedule through the transaction.
                List<Model.ExportacaoDocumentoHorarioParametro> parametrosHorarios = (new DAL.Repositorio.ExportacaoDocumentoHorarioParametro(trx)).parametrosHorarios(exportacaoDocumentoHorario.id);

                // esta função todas as classes usam
                retorno = atribuiValorParametros(exportacaoDocumento, exportacaoDocumentoHorario, parametrosHorarios, nomeArquivo, exportacaoEdiObj.sequencia, datahora);

                // Restores the batch fields on the instance just returned by
                // atribuiValorParametros.
                if (exportacaoDocumento.geraEdi == 1 && !ishorarioNaoExecutado)
                {
                    retorno.grupoLoteExportacaoEDI = exportacaoDocumento.grupo;
                    retorno.empresaLoteExportacaoEDI = exportacaoDocumento.empresa;
                    retorno.idLoteExportacaoEDI = exportacaoEdiObj.sequencia;
                }

                if (!ishorarioNaoExecutado)
                {

                    // CaqEDIValoresParametros builds a Dictionary with Add, so two parameters with
                    // the same name throw ArgumentException. That lands in the catch and the
                    // export fails.
                    var headers = EdiExportacaoRepositorio.exportarEdi(exportacaoDocumento.grupo, exportacaoDocumento.empresa, exportacaoDocumento.filial, exportacaoDocumento.unidade, exportacaoDocumento.usuarioInclusao == null ? 0 : exportacaoDocumento.usuarioInclusao.Value, 0, retorno.idLoteExportacaoEDI, null, null, nomeArquivo, retorno.CaqEDIValoresParametros());
                    // Each string's UTF-8 bytes are joined in order with nothing added between
                    // them, so any line break comes from the strings themselves.
                    byte[] byteArray = headers.SelectMany(s => { return Encoding.UTF8.GetBytes(s); }).ToArray();
                    retorno.arquivo = new MemoryStream(byteArray);
                    retorno.nomeArquivo = nomeArquivo;
                    retorno.erro = false;
                }
                else
                {
                    // A schedule flagged as not executed gets no file stream. It is marked
                    // arquivoVazio with no batch and no error.
                    retorno.nomeArquivo = nomeArquivo;
                    retorno.grupoLoteExportacaoEDI = null;
                    retorno.empresaLoteExportacaoEDI = null;
                    retorno.idLoteExportacaoEDI = null;
                    retorno.erroImportacao = "";
                    retorno.arquivoVazio = true;
                    retorno.erro = false;
                    trx.commit();

                }

                trx.commit();
            }

            catch (Exception ex)
            {
                // exportacaoEdiRepositorio is non-null exactly under this condition, because it is
                // created only when a batch was inserted.
                if (exportacaoDocumento.geraEdi == 1 && !ishorarioNaoExecutado)
                    exportacaoEdiRepositorio.deletar(exportacaoEdiObj);

                Logger.Logger.error(this.ToString(), ex);
                trx.rollback();
                retorno.erro = true;
                // The exception text is prefixed so the caller gets a readable message, with erro
                // set to true.
                retorno.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + ex.Message;
                retorno.nomeArquivo = nomeArquivo;
                retorno.grupoLoteExportacaoEDI = null;
                retorno.empresaLoteExportacaoEDI = null;
                retorno.idLoteExportacaoEDI = null;
            }
            return retorno;
        }

        /// <summary>
        /// regeração do arquivo de uma execução anterior: gera de novo com o horário e o nome de arquivo dela
        /// </summary>
        public override ArquivoExportacao regerarArquivo(Model.ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatus)
        {
            // The schedule is loaded by the id stored on the earlier run's status.
            Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario = new DAL.Repositorio.ExportacaoDocumentoHorario().get(exportacaoDocumentoDestinoHorarioStatus.idExportacaoDocumentoHorario_id);
            // ishorarioNaoExecutado is false, so a new batch is recorded again when geraEdi is 1,
            // and the earlier dtHoraExecucao is passed as datahora.
            return gerarArquivo(exportacaoDocumento, exportacaoDocumentoHorario, exportacaoDocumentoDestinoHorarioStatus.nomeArquivo, false, exportacaoDocumentoDestinoHorarioStatus.dtHoraExecucao);
        }
    }
}
