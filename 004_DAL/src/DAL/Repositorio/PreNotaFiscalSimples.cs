/*
 * Reads, updates and processes Model.PreNotaFiscalSimples records on top of the generic
 * Repositorio. It checks for duplicates, removes and finalizes import batches by
 * identificadorImportacao, and wraps database functions run through executaFuncao for each
 * processing step. Most wrappers read the note's fields with .Value inside a try and return the
 * function's first result row. On an exception they log it and return a default (null, an empty
 * string, 0, Int32.MinValue or a new empty object) instead of throwing. Several steps run only for
 * NotaFiscalSimplesPropriaAbastecimento or NotaFiscalSimplesPropriaTransferencia notes; for other
 * types they return the default without touching the database.
 */
using DAL.Interface;
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;
using Logger;
using Model;
using Model.Base;
using Model.Enums;
using Model.FuncaoSchema.Saida;
using System;
using System.Linq;

namespace DAL.Repositorio
{
    public class PreNotaFiscalSimples : Repositorio<Model.PreNotaFiscalSimples>, IDisposable
    {
        public PreNotaFiscalSimples() : base() { }

        public PreNotaFiscalSimples(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Returns the next value of the pre_notafiscalsimples sequence. Int32.MinValue marks a
        /// logged failure, and an empty result gives 0 through FirstOrDefault, so callers must test
        /// for both before using the value as an id.
        /// </summary>
        public int sequence()
        {
            int seq = Int32.MinValue;

            try
            {
                seq = executaFuncao<int>(new Sequence("pre_notafiscalsimples")).FirstOrDefault();

            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
            }
            return seq;
        }

        /// <summary>
        /// Matches fornecedor, NumeroSequencia, the exact DtEmissao including its time part, and
        /// veiculo. Returns the first such note, or null when none exists.
        /// </summary>
        public Model.PreNotaFiscalSimples verificaNotaImportada(string fornecedor, int? numero, DateTime data, string veiculo)
        {
            return getWhere(x => x.fornecedor == fornecedor && x.NumeroSequencia == numero && x.DtEmissao == data && x.veiculo == veiculo).FirstOrDefault();
        }

        /// <summary>
        /// Deletes every note of one import batch, matched by identificadorImportacao.
        /// </summary>
        public void deleta(string identificador)
        {
            delete(x => x.identificadorImportacao == identificador);
        }

        /// <summary>
        /// Moves the batch's notes from executandoimportacao 1 to 2 with raw SQL; notes in any
        /// other state are left as they are. The identifier is placed inside a quoted literal after
        /// literalSql doubles its single quotes.
        /// </summary>
        public void finalizaImportacao(DateTime dataImportacao, string identificador)
        {
            executaSemRetornoSQL(string.Format("UPDATE pre_notafiscalsimples set executandoimportacao = 2 where executandoimportacao = 1 and identificadorimportacao = '{0}'", literalSql(identificador)));
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal: ab'c becomes
        /// ab''c. Null stays null, and string.Format prints null as empty text.
        /// </summary>
        private static string literalSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Loads the note by id, sets status and dTProcessado, and writes it back. dTProcessado
        /// goes through a yyyy-MM-dd HH:mm:ss string, which drops fractions of a second:
        /// 10:15:30.725 is stored as 10:15:30.
        /// </summary>
        public void atualizaProcessada(long idNota, Model.Enums.EdiImportacao.Status status)
        {
            Model.PreNotaFiscalSimples preNotaFiscalSimples = new Model.PreNotaFiscalSimples();
            preNotaFiscalSimples = get(idNota);
            preNotaFiscalSimples.status = status;
            preNotaFiscalSimples.dTProcessado = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            update(preNotaFiscalSimples);
        }

        /// <summary>
        /// Passes TipoDocumento, the four key fields, DtEmissao, the fixed 4 and codigoUsuario to
        /// VerificaBloqueioContabilidade, with null for every other slot. A null among those fields
        /// throws inside the try, so it also ends as a logged error and a null result.
        /// </summary>
        public Model.FuncaoSchema.Saida.VerificaBloqueioContabilidade verificaBloqueioContabilidade(Model.PreNotaFiscalSimples preNotaFiscalSimples)
        {
            Model.FuncaoSchema.Saida.VerificaBloqueioContabilidade verificaBloqueioContabilidade = null;
            try
            {
                verificaBloqueioContabilidade = executaFuncao<Model.FuncaoSchema.Saida.VerificaBloqueioContabilidade>(new FuncaoSchema.VerificaBloqueioContabilidade((int)preNotaFiscalSimples.TipoDocumento.Value, preNotaFiscalSimples.Grupo.Value, preNotaFiscalSimples.Empresa.Value, preNotaFiscalSimples.Filial.Value, preNotaFiscalSimples.Unidade.Value, null, null, null, null, preNotaFiscalSimples.DtEmissao.Value, 4, null, null, null, null, preNotaFiscalSimples.codigoUsuario.Value, null, null, null, null, null, null, null)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
            }
            return verificaBloqueioContabilidade;
        }

        /// <summary>
        /// Looks up by veiculo, Grupo, Empresa and DtEmissao only; Filial and Unidade are not part
        /// of this call. Returns the first row, or null after a logged error.
        /// </summary>
        public Model.FuncaoSchema.Saida.BuscaCavalo buscaCavalo(Model.PreNotaFiscalSimples preNotaFiscalSimples)
        {
            Model.FuncaoSchema.Saida.BuscaCavalo buscaCavalo = null;
            try
            {
                buscaCavalo = executaFuncao<Model.FuncaoSchema.Saida.BuscaCavalo>(new FuncaoSchema.BuscaCavalo(preNotaFiscalSimples.veiculo, preNotaFiscalSimples.Grupo.Value, preNotaFiscalSimples.Empresa.Value, preNotaFiscalSimples.DtEmissao.Value)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
            }
            return buscaCavalo;
        }

        /// <summary>
        /// Needs marcador and TipoDocumento to have values; otherwise .Value throws inside the try
        /// and the method returns null. The result's marcadorVeiculo is what calculaDiferenca
        /// expects.
        /// </summary>
        public Model.FuncaoSchema.Saida.BuscaMarcadorVeiculo buscaMarcadorVeiculo(Model.PreNotaFiscalSimples preNotaFiscalSimples, int diferenciador, int sequencia)
        {
            Model.FuncaoSchema.Saida.BuscaMarcadorVeiculo buscaMarcadorVeiculo = null;
            try
            {
                buscaMarcadorVeiculo = executaFuncao<Model.FuncaoSchema.Saida.BuscaMarcadorVeiculo>(new FuncaoSchema.BuscaMarcadorVeiculo(preNotaFiscalSimples.Grupo.Value, preNotaFiscalSimples.Empresa.Value, preNotaFiscalSimples.Filial.Value, preNotaFiscalSimples.Unidade.Value, diferenciador, sequencia, preNotaFiscalSimples.veiculo, preNotaFiscalSimples.marcador.Value, (int)preNotaFiscalSimples.TipoDocumento.Value, preNotaFiscalSimples.DtEmissao.Value, null, null)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
            }
            return buscaMarcadorVeiculo;
        }
        /// <summary>
        /// Feeds the note's marcador and the marcadorVeiculo from an earlier buscaMarcadorVeiculo
        /// call into MarcadorCalculaDiferenca. If that earlier result is null, the access throws
        /// inside the try, so the method logs and returns null, the same as for a database error.
        /// </summary>
        public Model.FuncaoSchema.Saida.MarcadorCalculaDiferenca calculaDiferenca(Model.PreNotaFiscalSimples preNotaFiscalSimples, Model.FuncaoSchema.Saida.BuscaMarcadorVeiculo buscaMarcadorVeiculo)
        {
            Model.FuncaoSchema.Saida.MarcadorCalculaDiferenca marcadorCalculaDiferenca = null;
            try
            {
                marcadorCalculaDiferenca = executaFuncao<Model.FuncaoSchema.Saida.MarcadorCalculaDiferenca>(new FuncaoSchema.MarcadorCalculaDiferenca(1, null, null, null, preNotaFiscalSimples.marcador.Value, null, buscaMarcadorVeiculo.marcadorVeiculo, preNotaFiscalSimples.veiculo)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
            }
            return marcadorCalculaDiferenca;
        }
        /// <summary>
        /// Only NotaFiscalSimplesPropriaAbastecimento notes are checked. Other types and logged
        /// failures return an empty string, while a function that returns no row gives null. bomba
        /// and quantidadeTotalCombustivel must have values.
        /// </summary>
        public string verificaMarcacaoBomba(Model.PreNotaFiscalSimples preNotaFiscalSimples, int? bomba)
        {
            string verificaMarcacao = "";
            if (preNotaFiscalSimples.TipoDocumento == TipoDeDocumento.NotaFiscalSimplesPropriaAbastecimento)
            {
                try
                {
                    verificaMarcacao = executaFuncao<string>(new VerificaMarcacaoBomba(preNotaFiscalSimples.Grupo.Value, preNotaFiscalSimples.Empresa.Value, preNotaFiscalSimples.Filial.Value, preNotaFiscalSimples.Unidade.Value, bomba.Value, preNotaFiscalSimples.quantidadeTotalCombustivel.Value, 0)).FirstOrDefault();
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(ToString(), ex);
                }
            }
            return verificaMarcacao;
        }

        /// <summary>
        /// Calls PneuAtualizaMovimento only for NotaFiscalSimplesPropriaAbastecimento notes.
        /// empresalocado, filiallocado and unidadelocado each become 0 when null, because
        /// Convert.ToString of a null nullable gives an empty string. The item's
        /// marcadorBombaCombustivel is narrowed to int. Errors are logged and not rethrown.
        /// </summary>
        public void atualizaMovimentoPneu(Model.PreNotaFiscalSimples preNota, Model.Veiculo veiculo, int pDiferenciador, int pSequencia, Model.PreNotaFiscalSimplesItem preNotaFiscalSimplesItem)
        {
            if (preNota.TipoDocumento == TipoDeDocumento.NotaFiscalSimplesPropriaAbastecimento)
            {
                try
                {
                    executaFuncao<string>(new PneuAtualizaMovimento(preNota.Grupo.Value, preNota.Empresa.Value, preNota.Filial.Value, preNota.veiculo, 31, string.IsNullOrEmpty(Convert.ToString(veiculo.empresalocado)) ? 0 : veiculo.empresalocado.Value, string.IsNullOrEmpty(Convert.ToString(veiculo.filiallocado)) ? 0 : veiculo.filiallocado.Value, string.IsNullOrEmpty(Convert.ToString(veiculo.unidadelocado)) ? 0 : veiculo.unidadelocado.Value, pDiferenciador, null, pSequencia, null, preNota.DtEmissao.Value, preNotaFiscalSimplesItem.sequenciaItem, (int)Convert.ToInt64((int)preNotaFiscalSimplesItem.marcadorBombaCombustivel.Value), veiculo.tipoveiculo)).FirstOrDefault();
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(ToString(), ex);
                }
            }
        }

        /// <summary>
        /// Returns a new empty result object, not null, for other document types and after a logged
        /// error; an empty function result gives null. valorTotal is passed twice with 0 between
        /// them, and marcador twice. mediaConsumoFabrica is cut to int, so 7.9 becomes 7.
        /// </summary>
        public Model.FuncaoSchema.Saida.CalculaNotaFiscalSimplesInterna calculaNotaSimplesInterna(Model.PreNotaFiscalSimples preNotaFiscalSimples, int diferenciador, int sequencia, decimal? mediaConsumoFabrica, int? marcador)
        {
            Model.FuncaoSchema.Saida.CalculaNotaFiscalSimplesInterna calculaNotaFiscalSimplesInterna = new Model.FuncaoSchema.Saida.CalculaNotaFiscalSimplesInterna();
            if (preNotaFiscalSimples.TipoDocumento == TipoDeDocumento.NotaFiscalSimplesPropriaAbastecimento)
            {
                try
                {
                    calculaNotaFiscalSimplesInterna = executaFuncao<Model.FuncaoSchema.Saida.CalculaNotaFiscalSimplesInterna>(new FuncaoSchema.CalculaNotaFiscalSimplesInterna(preNotaFiscalSimples.Grupo.Value, preNotaFiscalSimples.Empresa.Value, preNotaFiscalSimples.Filial.Value, preNotaFiscalSimples.Unidade.Value, diferenciador, sequencia, preNotaFiscalSimples.valorTotal.Value, 0, preNotaFiscalSimples.valorTotal.Value, marcador.Value, marcador.Value, (int)mediaConsumoFabrica.Value, preNotaFiscalSimples.veiculo, preNotaFiscalSimples.DtEmissao.Value)).FirstOrDefault();
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(ToString(), ex);
                }
            }
            return calculaNotaFiscalSimplesInterna;
        }
        /// <summary>
        /// Works like calculaNotaSimplesInterna, but only for NotaFiscalSimplesPropriaTransferencia
        /// notes and with two extra fixed arguments, 2 and 0. It uses the same truncation of
        /// mediaConsumoFabrica and returns the same defaults.
        /// </summary>
        public Model.FuncaoSchema.Saida.CalculaNotaFiscalSimplesExterna calculaNotaSimplesExterna(Model.PreNotaFiscalSimples preNotaFiscalSimples, int diferenciador, int sequencia, decimal? mediaConsumoFabrica, int? marcador)
        {
            Model.FuncaoSchema.Saida.CalculaNotaFiscalSimplesExterna calculaNotaFiscalSimplesExterna = new Model.FuncaoSchema.Saida.CalculaNotaFiscalSimplesExterna();
            if (preNotaFiscalSimples.TipoDocumento == TipoDeDocumento.NotaFiscalSimplesPropriaTransferencia)
            {
                try
                {
                    calculaNotaFiscalSimplesExterna = executaFuncao<Model.FuncaoSchema.Saida.CalculaNotaFiscalSimplesExterna>(new FuncaoSchema.CalculaNotaFiscalSimplesExterna(preNotaFiscalSimples.Grupo.Value, preNotaFiscalSimples.Empresa.Value, preNotaFiscalSimples.Filial.Value, preNotaFiscalSimples.Unidade.Value, diferenciador, sequencia, preNotaFiscalSimples.valorTotal.Value, 0, preNotaFiscalSimples.valorTotal.Value, marcador.Value, marcador.Value, (int)mediaConsumoFabrica.Value, preNotaFiscalSimples.veiculo, preNotaFiscalSimples.DtEmissao.Value, 2, 0)).FirstOrDefault();
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(ToString(), ex);
                }
            }
            return calculaNotaFiscalSimplesExterna;
        }

        /// <summary>
        /// Creates the payable only for a NotaFiscalSimplesPropriaTransferencia note whose
        /// gerarContaApagarEdiPedagio is 1 and whose company vincularNotaFiscalEntrada is 1.
        /// Otherwise nothing happens. The condition runs outside the try, so for such a note a null
        /// cadastroVinculoParametroTipoDocumento or empresaParametro throws to the caller instead
        /// of being logged.
        /// </summary>
        public void geraContaAPagar(Model.PreNotaFiscalSimples preNotaFiscalSimples, int diferenciador, int sequencia, int? reduzido, Model.CadastroVinculoParametro cadastroVinculoParametro, Model.CadastroVinculoParametroTipoDocumento cadastroVinculoParametroTipoDocumento, Model.EmpresaParametro empresaParametro)
        {
            if (preNotaFiscalSimples.TipoDocumento == TipoDeDocumento.NotaFiscalSimplesPropriaTransferencia && cadastroVinculoParametroTipoDocumento.gerarContaApagarEdiPedagio == 1 && empresaParametro.vincularNotaFiscalEntrada == 1)
            {
                try
                {
                    // tipoTituloPadrao_id comes from cadastroVinculoParametro when one is given,
                    // otherwise from empresaParametro. NumeroSequencia is sent as text, which is
                    // empty when it is null. The result row is discarded.
                    executaFuncao<Model.FuncaoSchema.Saida.ContaApagar>(new FuncaoSchema.ContaApagar(
                        preNotaFiscalSimples.Grupo.Value,
                        preNotaFiscalSimples.Empresa.Value,
                        preNotaFiscalSimples.Filial.Value,
                        preNotaFiscalSimples.Unidade.Value,
                        preNotaFiscalSimples.fornecedor,
                        preNotaFiscalSimples.DtEmissao.Value,
                        diferenciador,
                        null,
                        sequencia,
                        (int)TipoDeDocumento.NotaFiscalSimplesPropriaTransferencia,
                        reduzido.Value,
                        0,
                        0,
                        0,
                        preNotaFiscalSimples.condicaoPagamento.Value,
                        preNotaFiscalSimples.dtVencimento.Value,
                        preNotaFiscalSimples.valorTotal.Value,
                        0,
                        2,
                        null,
                        null,
                        preNotaFiscalSimples.codigoUsuario.Value,
                        null,
                        null,
                        null,
                        preNotaFiscalSimples.NumeroSequencia.ToString(),
                        2,
                        (cadastroVinculoParametro == null ? empresaParametro.tipoTituloPadrao_id : cadastroVinculoParametro.tipoTituloPadrao_id).Value,
                        cadastroVinculoParametroTipoDocumento.formaPagamento1
                        )).FirstOrDefault();
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(ToString(), ex);
                }
            }
        }

        /// <summary>
        /// Only NotaFiscalSimplesPropriaAbastecimento notes are checked, and other types get an
        /// empty string. Returns the BloqueioKmMaior text, an empty string after a logged error, or
        /// null when no row comes back. marcador must have a value.
        /// </summary>
        public string bloqueiaKmMaior(Model.PreNotaFiscalSimples preNotaFiscalSimples, int diferenciador, int sequencia, int? marcador)
        {
            string bloqueio = "";
            if (preNotaFiscalSimples.TipoDocumento == TipoDeDocumento.NotaFiscalSimplesPropriaAbastecimento)
            {
                try
                {
                    bloqueio = executaFuncao<string>(new BloqueioKmMaior(preNotaFiscalSimples.Grupo.Value, preNotaFiscalSimples.Empresa.Value, preNotaFiscalSimples.Filial.Value, preNotaFiscalSimples.Unidade.Value, preNotaFiscalSimples.veiculo, preNotaFiscalSimples.DtEmissao.Value, marcador.Value, 1, null, diferenciador, sequencia)).FirstOrDefault();
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(ToString(), ex);
                }
            }
            return bloqueio;
        }

        /// <summary>
        /// Returns the first int from NotaFiscalSimplesReCalculaodometro. A logged failure and an
        /// empty result both give 0, so a real 0 cannot be told apart from them.
        /// </summary>
        public int recalculaHodometro(Model.PreNotaFiscalSimples preNotaFiscalSimples, int diferenciador, int sequencia)
        {
            int marcador = 0;
            try
            {
                marcador = executaFuncao<int>(new NotaFiscalSimplesReCalculaodometro(30, preNotaFiscalSimples.Grupo.Value, preNotaFiscalSimples.Empresa.Value, null, preNotaFiscalSimples.DtEmissao.Value, null, preNotaFiscalSimples.Filial.Value, preNotaFiscalSimples.Unidade.Value, diferenciador, sequencia)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
            }
            return marcador;
        }

        /// <summary>
        /// Runs TrocaSemaforoNotaFiscalSimples with the fixed values 1 and the note's codigoUsuario
        /// and ignores the result. Errors are only logged, so the caller goes on after a failure.
        /// </summary>
        public void trocaSemaforo(Model.PreNotaFiscalSimples preNotaFiscalSimples, int diferenciador, int sequencia)
        {
            try
            {
                executaFuncao<int>(new TrocaSemaforoNotaFiscalSimples(preNotaFiscalSimples.Grupo.Value, preNotaFiscalSimples.Empresa.Value, preNotaFiscalSimples.Filial.Value, preNotaFiscalSimples.Unidade.Value, diferenciador, sequencia, 1, preNotaFiscalSimples.codigoUsuario.Value, 1)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
            }
        }
        /// <summary>
        /// Abastecimento notes call NotaFiscalSimples with CREATION and 0, and every other type
        /// uses MODIF and 1. Returns the function's message, an empty string after a logged error,
        /// or null when no row comes back.
        /// </summary>
        public string fncProcessaNota(Model.PreNotaFiscalSimples preNotaFiscalSimples, int diferenciador, int sequencia)
        {
            string mensagem = "";
            try
            {
                mensagem = executaFuncao<string>(new FuncaoSchema.NotaFiscalSimples(preNotaFiscalSimples.Grupo.Value, preNotaFiscalSimples.Empresa.Value, preNotaFiscalSimples.Filial.Value, preNotaFiscalSimples.Unidade.Value, diferenciador, sequencia, preNotaFiscalSimples.codigoUsuario.Value, preNotaFiscalSimples.TipoDocumento == TipoDeDocumento.NotaFiscalSimplesPropriaAbastecimento ? "CREATION" : "MODIF", 1, preNotaFiscalSimples.TipoDocumento == TipoDeDocumento.NotaFiscalSimplesPropriaAbastecimento ? 0 : 1, (int)preNotaFiscalSimples.TipoDocumento.Value, "NOTAFISCALSIMPLES", 0)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
            }
            return mensagem;
        }


        /// <summary>
        /// Passes only the note's id to IxlaNorprocessaNotaFiscalSimplesCTF and discards the
        /// result; errors are logged, not thrown.
        /// </summary>
        public void fncProcessaNotaSimples(Model.PreNotaFiscalSimples preNotaFiscalSimples)
        {
            try
            {
                executaFuncao<string>(new IxlaNorprocessaNotaFiscalSimplesCTF(preNotaFiscalSimples.id)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
            }
        }


    }
}
