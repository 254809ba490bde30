/*
 * Reads, inserts and processes Model.Afretamento records on top of Base.Repositorio. It adds a
 * duplicate-checked insert, a lookup by client identification and the next free sequence number.
 * Every other method wraps one database function run through executaFuncao. Each wrapper writes
 * its key arguments into a StringBuilder for the debug log, runs the function inside try/catch,
 * and logs the exception if the call fails. calcular, verificacoes,
 * verificaDiferencaContabilizacao, integridadeCancelarDeletarAlterar and
 * desfazComposicaoContaaPagar then return null; the rest rethrow. The overloads that take a
 * Model.Afretamento unpack its key fields and call the int-based versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using Npgsql;
using NpgsqlTypes;

using Model;
using DAL.Repositorio.Base;
using Model.FuncaoSchema.Saida;
using DAL.Repositorio.FuncaoSchema;

namespace DAL.Repositorio {
    public class Afretamento:  Base.Repositorio<Model.Afretamento>, IDisposable {
        /// <summary>
        /// Document-type code that this repository passes as the first argument to the shared
        /// IntegridadeCancelarDeletarAlterar and CancelarDocumentos functions.
        /// </summary>
        private static int _tipoDocumento = 24;

        /// <summary>
        /// Builds a repository without a caller transaction; the overload below passes the caller's
        /// ITransacao to the base repository so that several repositories can work inside it.
        /// </summary>
        public Afretamento() : base() { 

        }
        public Afretamento(ITransacao trx) : base(trx) { 

        }
        /// <summary>
        /// Inseri um Afretamento.
        /// </summary>
        /// <param name="Afretamento">Entidade no Model</param>
        /// <returns>True para Inseriu e False quando já existe</returns>
        public bool inserir(Model.Afretamento afretamento) {
            // Looks the key up with get before inserting, so a second insert with the same key()
            // makes no database write and is only logged at debug level with keyToString.
            if (this.get(afretamento.key()) == null) {
                this.insert(afretamento);
                return true;
            } else {
                Logger.Logger.debug(this.ToString(), "Afretamento já existe" + afretamento.keyToString() );
                return false;
            }
        }
        /// <summary>
        /// Verifica se já existe Afretamento com a identificação do cliente
        /// </summary>
        /// <param name="afretamento">Model</param>
        /// <returns>Retorna Afretamento</returns>
        public Model.Afretamento verificaAfretamentoCliente(Model.Afretamento afretamento) {
            if (afretamento != null) {
                // A null, empty or whitespace-only identification skips the query and returns
                // null, the same result as no match.
                if(!String.IsNullOrEmpty(afretamento.identificacaoAfretamentoCliente) && !String.IsNullOrWhiteSpace(afretamento.identificacaoAfretamentoCliente)){
                    // A match needs the same Grupo, Empresa, Filial, Unidade,
                    // DiferenciadorNumeroSequencia and identification, and no dtCancelamento, so
                    // cancelled records are never returned; with several matches the first one
                    // wins.
                    Model.Afretamento _reg = getWhere(x => x.Grupo == afretamento.Grupo && x.Empresa == afretamento.Empresa && x.Filial == afretamento.Filial  && x.Unidade == afretamento.Unidade  && x.DiferenciadorNumeroSequencia == afretamento.DiferenciadorNumeroSequencia  && x.identificacaoAfretamentoCliente == afretamento.identificacaoAfretamentoCliente && x.dtCancelamento == null).FirstOrDefault();
                    if (_reg != null) {
                        return _reg;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the highest NumeroSequencia plus one among records of the same Grupo, Empresa,
        /// Filial and Unidade that are below 1000000 and inside unidadeParametro's
        /// numeroInicial..numeroFinal. Example: with numbers 12 and 40 in the range 1..500 the
        /// result is 41; with no record in range the result is 1.
        /// </summary>
        public int proximoNumero(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, Model.UnidadeParametro unidadeParametro) {
            int? numero = 0;

            numero = getWhere(x => x.Grupo == grupo && x.Empresa == empresa && x.Filial == filial && x.Unidade == unidade && x.NumeroSequencia < 1000000 && x.NumeroSequencia >= unidadeParametro.numeroInicial && x.NumeroSequencia <= unidadeParametro.numeroFinal).Max(x => x.NumeroSequencia);
            // Max over the nullable NumeroSequencia gives null when no row matches; setting it to
            // 0 makes the first number 1.
            if (!numero.HasValue) {
                numero = 0;
            }
            return (numero.Value + 1);
        }
       
        /// <summary>
        /// The key fields are read with .Value, so a null key part throws before the database is
        /// called. ondeEstou is passed as null.
        /// </summary>
        public string integridadeCancelarDeletarAlterar(Model.Afretamento afretamento, int codigoUsuario) {
            return this.integridadeCancelarDeletarAlterar(afretamento.Grupo.Value, afretamento.Empresa.Value, afretamento.Filial.Value, afretamento.Unidade.Value, afretamento.DiferenciadorNumeroSequencia.Value, afretamento.NumeroSequencia.Value, afretamento.cnpjCpfCodigoVeiculo_id, codigoUsuario, null);
        }

        /// <summary>
        /// Reads the key with .Value like the integrity overload; unlike it, a database failure in
        /// cancelar comes back as an exception instead of null.
        /// </summary>
        public string cancelar(Model.Afretamento afretamento, int codigoUsuario, string observacao) {
            return this.cancelar(afretamento.Grupo.Value, afretamento.Empresa.Value, afretamento.Filial.Value, afretamento.Unidade.Value, afretamento.DiferenciadorNumeroSequencia.Value, afretamento.NumeroSequencia.Value, afretamento.cnpjCpfCodigoVeiculo_id, codigoUsuario, observacao);
        }

        /// <summary>
        /// Missing key and value fields become 0 through ??, so a partly filled model can still be
        /// calculated; DtEmissao is read with .Value and must be set.
        /// </summary>
        public Model.FuncaoSchema.Saida.AfretamentoCalculo calcular(Model.Afretamento afretamento, decimal? valorMercadoria, int? situacaoImpressao) {
            return this.calcular(afretamento.Grupo ?? 0, afretamento.Empresa ?? 0, afretamento.Filial ?? 0, afretamento.Unidade ?? 0, afretamento.DiferenciadorNumeroSequencia ?? 0, afretamento.NumeroSequencia ?? 0, afretamento.DtEmissao.Value, afretamento.valorBaseFreteContratado ?? 0, afretamento.valorFreteContratado ?? 0, afretamento.cnpjCpfCodigoVeiculo_id, afretamento.calcularAdiantamentoAutomatico ?? 0, afretamento.veiculo_id, afretamento.valorTaxaPedagio ?? 0, afretamento.pedagioFreteContratado, afretamento.valorTotalAdiantamentos ?? 0, afretamento.cnpjCpfCodigoColigada_id, afretamento.valorValePedagio ?? 0, afretamento.considerarAdiantamentoCombustivel, afretamento.valorGratificacao ?? 0, valorMercadoria, afretamento.valorTarifaBancaria, afretamento.pagarPedagio, situacaoImpressao);
        }
        /// <summary>
        /// Passes every argument, in order, to the AfretamentoCalculo database function and keeps
        /// its first result row. Any exception is logged and the method returns null, so callers
        /// must check for null both for a failure and for an empty result.
        /// </summary>
        public Model.FuncaoSchema.Saida.AfretamentoCalculo calcular(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, DateTime dtEmissao, decimal valorBaseFreteContratado, decimal valorFreteContratado, string cnpjCpfCodigoVeiculo, int calcularAdiantamentoAutomatico, string veiculo, decimal valorTaxaPedagio, int pedagiofretecontratado, decimal valorAdiantamento, string cnpjCpfCodigoColigada, decimal valorValePedagio, int considerarAdiantamentoCombustivel, decimal valorGratificacao, decimal? valorMercadoria, decimal? valorTarifaBancaria, decimal? pagarPedagio, int? situacaoImpressao) {
            Model.FuncaoSchema.Saida.AfretamentoCalculo afretamentoCalculo = null;
            StringBuilder wlogentrada = new StringBuilder();
            wlogentrada.AppendFormat("Grupo {0}, ", grupo);
            wlogentrada.AppendFormat("Empresa {0}, ", empresa);
            wlogentrada.AppendFormat("Filial {0}, ", filial);
            wlogentrada.AppendFormat("Unidade {0}, ", unidade);
            wlogentrada.AppendFormat("DiferenciadorNumero {0}, ", diferenciadorNumero);
            wlogentrada.AppendFormat("Numero {0} ", numero );
            wlogentrada.AppendFormat("dtEmissao {0} ", dtEmissao);
            wlogentrada.AppendFormat("valorBaseFreteContratado {0} ", valorBaseFreteContratado);
            wlogentrada.AppendFormat("valorFreteContratado {0} ", valorFreteContratado);
            wlogentrada.AppendFormat("cnpjCpfCodigoVeiculo {0} ", cnpjCpfCodigoVeiculo);
            wlogentrada.AppendFormat("calcularAdiantamentoAutomatico {0} ", calcularAdiantamentoAutomatico);
            wlogentrada.AppendFormat("veiculo {0} ", veiculo);
            wlogentrada.AppendFormat("valorTaxaPedagio {0} ", valorTaxaPedagio);
            wlogentrada.AppendFormat("pedagiofretecontratado {0} ", pedagiofretecontratado);
            wlogentrada.AppendFormat("valorAdiantamento {0} ", valorAdiantamento);
            wlogentrada.AppendFormat("cnpjCpfCodigoColigada {0} ", cnpjCpfCodigoColigada);
            wlogentrada.AppendFormat("valorValePedagio {0} ", valorValePedagio);
            wlogentrada.AppendFormat("considerarAdiantamentoCombustivel {0} ", considerarAdiantamentoCombustivel);
            wlogentrada.AppendFormat("valorGratificacao {0} ", valorGratificacao);
            wlogentrada.AppendFormat("valorMercadoria {0} ", valorMercadoria);
            wlogentrada.AppendFormat("valorTarifaBancaria {0} ", valorTarifaBancaria);
            wlogentrada.AppendFormat("pagarPedagio {0} ", pagarPedagio);
            wlogentrada.AppendFormat("situacaoImpressao {0} ", situacaoImpressao);
            try {
                // executaFuncao maps the function's rows to AfretamentoCalculo; FirstOrDefault
                // keeps only the first row, or null when there is none.
                afretamentoCalculo = this.executaFuncao<Model.FuncaoSchema.Saida.AfretamentoCalculo>(new DAL.Repositorio.FuncaoSchema.AfretamentoCalculo(grupo, empresa, filial, unidade, diferenciadorNumero, numero, dtEmissao, valorBaseFreteContratado, valorFreteContratado, cnpjCpfCodigoVeiculo, calcularAdiantamentoAutomatico, veiculo, valorTaxaPedagio, pedagiofretecontratado, valorAdiantamento, cnpjCpfCodigoColigada, valorValePedagio, considerarAdiantamentoCombustivel, valorGratificacao, valorMercadoria, valorTarifaBancaria, pagarPedagio, situacaoImpressao)).FirstOrDefault();
                // The long argument summary reaches the debug log only after the function returned
                // without error.
                Logger.Logger.debug(this.ToString(), "Afretamento Calculado" + wlogentrada.ToString());
            } catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);
            }
            return afretamentoCalculo;
        }
        /// <summary>
        /// Returns every row of AfretamentoVerificacoes, not just the first. An exception gives
        /// null instead of an empty list, so callers must handle both. usuarioEmissor and
        /// validarmanifestonaoimpresso go to the function but not into the log summary.
        /// </summary>
        public List<Model.FuncaoSchema.Saida.AfretamentoVerificacoes> verificacoes(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, int usuarioEmissor, bool validarmanifestonaoimpresso) {
            StringBuilder wlogentrada = new StringBuilder();
            wlogentrada.AppendFormat("Grupo {0}, ", grupo);
            wlogentrada.AppendFormat("Empresa {0}, ", empresa);
            wlogentrada.AppendFormat("Filial {0}, ", filial);
            wlogentrada.AppendFormat("Unidade {0}, ", unidade);
            wlogentrada.AppendFormat("DiferenciadorNumero {0}, ", diferenciadorNumero);
            wlogentrada.AppendFormat("Numero {0}", numero);
            try {
                    // Logged before the function runs, so this entry also appears for calls that
                    // then fail.
                    Logger.Logger.debug(this.ToString(), "verificacoes - Afretamento " + wlogentrada.ToString());
                    return this.executaFuncao<Model.FuncaoSchema.Saida.AfretamentoVerificacoes>(new DAL.Repositorio.FuncaoSchema.AfretamentoVerificacoes(grupo, empresa, filial, unidade, diferenciadorNumero, numero, usuarioEmissor, validarmanifestonaoimpresso));
                } catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);
            }
            return null;
        }
        /// <summary>
        /// Runs the liquidation payable function only for its effect and discards the string
        /// result. Errors are logged and rethrown with throw, which keeps the original exception
        /// and its stack trace.
        /// </summary>
        public void geraContaapagarAfretamentoLiquidacao(int grupo, int empresa, int filial, int unidade, string CnpjCpfcodigo, int diferenciadorNumero, int numero, string veiculo, string motorista, DateTime dataVencimento, int usuarioEmissor, int sequenciaAfretamentoCalculo) {
            StringBuilder wlogentrada = new StringBuilder();
            wlogentrada.AppendFormat("Grupo {0}, ", grupo);
            wlogentrada.AppendFormat("Empresa {0}, ", empresa);
            wlogentrada.AppendFormat("Filial {0}, ", filial);
            wlogentrada.AppendFormat("Unidade {0}, ", unidade);
            wlogentrada.AppendFormat("DiferenciadorNumero {0}, ", diferenciadorNumero);
            wlogentrada.AppendFormat("Numero {0}", numero);
            try {
                this.executaFuncao<string>(new DAL.Repositorio.FuncaoSchema.GeraContaapagarAfretamentoLiquidacao(grupo, empresa, filial, unidade, CnpjCpfcodigo, diferenciadorNumero, numero, veiculo, motorista, dataVencimento, usuarioEmissor, sequenciaAfretamentoCalculo)).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "GeraContaapagarAfretamentoLiquidacao - Afretamento" + wlogentrada.ToString());
            }catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);
                throw;
            }
        }
        /// <summary>
        /// The manifest diferenciador, serie and numero are nullable and go through as given. The
        /// log summary records only the afretamento diferenciador and numero.
        /// </summary>
        public void contabilizar(int grupo, int empresa, int filial, int unidade, int? diferenciadornumeromanifesto, int? serieManifesto, int? numeromanifesto, int diferenciadornumeroafretamento, int numeroafretamento, string veiculo, string motorista) {
            StringBuilder wlogentrada = new StringBuilder();
            wlogentrada.AppendFormat("Grupo {0}, ", grupo);
            wlogentrada.AppendFormat("Empresa {0}, ", empresa);
            wlogentrada.AppendFormat("Filial {0}, ", filial);
            wlogentrada.AppendFormat("Unidade {0}, ", unidade);
            wlogentrada.AppendFormat("DiferenciadorNumero {0}, ", diferenciadornumeroafretamento);
            wlogentrada.AppendFormat("Numero {0}", numeroafretamento);
            try {
                // Failures are logged and rethrown, so a caller's transaction sees the error
                // instead of a silent skip.
                this.executaFuncao<string>(new DAL.Repositorio.FuncaoSchema.ContabilizaAfretamento(grupo, empresa, filial, unidade, diferenciadornumeromanifesto, serieManifesto, numeromanifesto, diferenciadornumeroafretamento, numeroafretamento, veiculo, motorista)).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Afretamento Calculado" + wlogentrada.ToString());
            }catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);
                throw;
            }
        }
        /// <summary>
        /// Returns the function's first text row. Null comes back both when the function returns no
        /// row and after a logged failure, so null alone does not tell the two apart.
        /// </summary>
        public string verificaDiferencaContabilizacao(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero) {
            string valorDiferenca = null;
            StringBuilder wlogentrada = new StringBuilder();
            wlogentrada.AppendFormat("Grupo {0}, ", grupo);
            wlogentrada.AppendFormat("Empresa {0}, ", empresa);
            wlogentrada.AppendFormat("Filial {0}, ", filial);
            wlogentrada.AppendFormat("Unidade {0}, ", unidade);
            wlogentrada.AppendFormat("DiferenciadorNumero {0}, ", diferenciadorNumero);
            wlogentrada.AppendFormat("Numero {0}", numero);
            try {
                 valorDiferenca = this.executaFuncao<string>(new DAL.Repositorio.FuncaoSchema.VerificaDiferencaContabilizacaoAfretamento(grupo, empresa, filial, unidade, diferenciadorNumero, numero)).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Afretamento Calculado" + wlogentrada.ToString());
            } catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);
            }
            return valorDiferenca;
        }
        /// <summary>
        /// Runs the TrocaSemaforoAfretamento function and discards its result; semaforo,
        /// usuarioEmissor and executarContabilizacao go through unchanged.
        /// </summary>
        public void trocaSemaforo(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, int semaforo, int usuarioEmissor, int executarContabilizacao) {
            StringBuilder wlogentrada = new StringBuilder();
            wlogentrada.AppendFormat("Grupo {0}, ", grupo);
            wlogentrada.AppendFormat("Empresa {0}, ", empresa);
            wlogentrada.AppendFormat("Filial {0}, ", filial);
            wlogentrada.AppendFormat("Unidade {0}, ", unidade);
            wlogentrada.AppendFormat("DiferenciadorNumero {0}, ", diferenciadorNumero);
            wlogentrada.AppendFormat("Numero {0}", numero);
            try {
                this.executaFuncao<string>(new DAL.Repositorio.FuncaoSchema.TrocaSemaforoAfretamento(grupo, empresa, filial, unidade, diferenciadorNumero, numero, semaforo, usuarioEmissor, executarContabilizacao)).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Afretamento Calculado" + wlogentrada.ToString());
            } catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);
                // The rethrown error is a plain Exception that carries only the original message,
                // so a caller catching a specific exception type will not see it here.
                throw new Exception( e.Message);
            }
        }

        /// <summary>
        /// Calls the shared integrity function with _tipoDocumento, the key fields and nulls for
        /// the slots this document does not fill. It also passes the fixed value 1, codigoUsuario
        /// and ondeEstou. Returns the first text row, or null after a logged failure.
        /// </summary>
        public string integridadeCancelarDeletarAlterar(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, string cnpjcpfcodigocliente, int codigoUsuario, string ondeEstou) {
            string _strRetorno = null;
            StringBuilder wlogentrada = new StringBuilder();
            wlogentrada.AppendFormat("Grupo {0}, ", grupo);
            wlogentrada.AppendFormat("Empresa {0}, ", empresa);
            wlogentrada.AppendFormat("Filial {0}, ", filial);
            wlogentrada.AppendFormat("Unidade {0}, ", unidade);
            wlogentrada.AppendFormat("DiferenciadorNumero {0}, ", diferenciadorNumero);
            wlogentrada.AppendFormat("Numero {0}", numero);
            try {
                _strRetorno = this.executaFuncao<string>(new DAL.Repositorio.FuncaoSchema.IntegridadeCancelarDeletarAlterar(Afretamento._tipoDocumento, grupo, empresa, filial, unidade, diferenciadorNumero, null, numero, null, null, 1, codigoUsuario, ondeEstou)).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Afretamento Cancelado" + wlogentrada.ToString());
            } catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);
            }
            return _strRetorno;
        }
        /// <summary>
        /// Uses the same argument layout as the integrity call without the fixed 1, with observacao
        /// last. Errors are rethrown after logging, so a failed cancellation never comes back as
        /// null.
        /// </summary>
        public string cancelar(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, string cnpjcpfcodigocliente, int codigoUsuario, string observacao) {
            string _strRetorno = null;
            StringBuilder wlogentrada = new StringBuilder();
            wlogentrada.AppendFormat("Grupo {0}, ", grupo);
            wlogentrada.AppendFormat("Empresa {0}, ", empresa);
            wlogentrada.AppendFormat("Filial {0}, ", filial);
            wlogentrada.AppendFormat("Unidade {0}, ", unidade);
            wlogentrada.AppendFormat("DiferenciadorNumero {0}, ", diferenciadorNumero);
            wlogentrada.AppendFormat("Numero {0}", numero);
            try {
                _strRetorno = this.executaFuncao<string>(new DAL.Repositorio.FuncaoSchema.CancelarDocumentos(Afretamento._tipoDocumento, grupo, empresa, filial, unidade, diferenciadorNumero, null, numero, null, null, codigoUsuario, observacao)).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Afretamento Cancelado" + wlogentrada.ToString());
            } catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);
                throw;
            }
            return _strRetorno;
        }

        /// <summary>
        /// Keyed by sequencia instead of a diferenciador/numero pair. Returns the
        /// DesfazComposicaoContaApagar function's first text row, or null after a logged error.
        /// </summary>
        public string desfazComposicaoContaaPagar(int grupo, int empresa, int filial, int unidade, int sequencia, int codigoUsuario) {
            string _strResult = null;
            StringBuilder wlogentrada = new StringBuilder();
            wlogentrada.AppendFormat("Grupo {0}, ", grupo);
            wlogentrada.AppendFormat("Empresa {0}, ", empresa);
            wlogentrada.AppendFormat("Filial {0}, ", filial);
            wlogentrada.AppendFormat("Unidade {0}, ", unidade);
            wlogentrada.AppendFormat("sequencia {0}, ", sequencia);
            wlogentrada.AppendFormat("codigoUsuario {0}", codigoUsuario);
            try {
                _strResult = this.executaFuncao<string>(new DAL.Repositorio.FuncaoSchema.DesfazComposicaoContaApagar(grupo, empresa, filial, unidade, sequencia, codigoUsuario)).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Conta a  Pagar desfeita composição" + wlogentrada.ToString());
            } catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);
            }
            return _strResult;
        }
        /// <summary>
        /// Runs AfretamentoCalculoContaApagarServico for one afretamento and discards the result;
        /// errors are logged and rethrown.
        /// </summary>
        public void calculoContaApagarServico(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero) {
            StringBuilder wlogentrada = new StringBuilder();
            wlogentrada.AppendFormat("Grupo {0}, ", grupo);
            wlogentrada.AppendFormat("Empresa {0}, ", empresa);
            wlogentrada.AppendFormat("Filial {0}, ", filial);
            wlogentrada.AppendFormat("Unidade {0}, ", unidade);
            wlogentrada.AppendFormat("DiferenciadorNumero {0}, ", diferenciadorNumero);
            wlogentrada.AppendFormat("Numero {0}", numero);
            try {
                this.executaFuncao<string>(new DAL.Repositorio.FuncaoSchema.AfretamentoCalculoContaApagarServico(grupo, empresa, filial, unidade, diferenciadorNumero, numero)).FirstOrDefault();
                Logger.Logger.debug(this.ToString(), "Afretamento Calculado Contas a Pagar" + wlogentrada.ToString());
            }catch (Exception e) {
                Logger.Logger.error(this.ToString(), e);
                throw;
            }
        }
    
	}

}
