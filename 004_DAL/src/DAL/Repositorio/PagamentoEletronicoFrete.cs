/*
 * Persists electronic freight payment records and drives their emission through schema functions
 * run with executaFuncao. The long emitirPEF overload chains the rest: it reads defaults with
 * buscaDadosPef, passes them to the short emitirPEF, reloads the created row by the returned code,
 * and fills in favored parties, CIOT and plate before updating it. The nested repository it builds
 * is given this instance's trx, so every step shares one transaction object.
 */
using System;
using System.Linq;
using DAL.Exceptions;
using DAL.Repositorio.Base;
using Logger;
using Model;
using Model.FuncaoSchema;
using Model.FuncaoSchema.Entrada;
using NpgsqlTypes;

namespace DAL.Repositorio
{
    public class PagamentoEletronicoFrete : Repositorio<Model.PagamentoEletronicoFrete>
    {
        public PagamentoEletronicoFrete() { }
        public PagamentoEletronicoFrete(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Inserts only when get finds no row with the key. An existing key logs a debug message
        /// and returns false. An exception from insert is logged and also returns false rather than
        /// propagating, so the return value alone does not separate a duplicate from a failure.
        /// </summary>
        public bool inserir(Model.PagamentoEletronicoFrete pagamentoEletronicoFrete)
        {
            bool GravouInserir;

            if (get(pagamentoEletronicoFrete.key()) is null)
            {
                try
                {
                    insert(pagamentoEletronicoFrete);
                    GravouInserir = true;
                }
                catch (Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    GravouInserir = false;
                }
            }
            else
            {
                Logger.Logger.debug(ToString(), "Pagamento Eletronico de Frete :" + pagamentoEletronicoFrete.keyToString() + " Já existe");
                return false;
            }
            return GravouInserir;
        }

        /// <summary>
        /// Returns the first value of the Sequence schema function for "pagamentoeletronicofrete",
        /// scoped by grupo and empresa, or 0 from FirstOrDefault on an empty result. Errors are
        /// logged, then rethrown as a plain Exception carrying only the message.
        /// </summary>
        public int sequence(int grupo, int empresa)
        {
            int sequence = Int32.MinValue;

            try
            {
                sequence = executaFuncao<int>(new FuncaoSchema.Sequence("pagamentoeletronicofrete", grupo, empresa)).FirstOrDefault();
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
                throw new Exception(e.Message);
            }

            return sequence;
        }


        /// <summary>
        /// Returns the first row of the BuscaDadosPef schema function for one document, or null
        /// when there is none. The long emitirPEF overload reads its payment defaults from this
        /// row.
        /// </summary>
        public BuscaDadosPef buscaDadosPef(int tipoDocumento, int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int? serie, int numero)
        {
            BuscaDadosPef buscaDadosPef = null;
            try
            {
                buscaDadosPef = executaFuncao<BuscaDadosPef>(new FuncaoSchema.BuscaDadosPef(tipoDocumento, grupo, empresa, filial, unidade, diferenciadorNumero, serie, numero)).FirstOrDefault();
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
                throw new Exception(e.Message);
            }

            return buscaDadosPef;
        }

        /// <summary>
        /// Returns the first integer from the EmitirPef schema function, or 0 on an empty result.
        /// The overload below uses it as the new record's code.
        /// </summary>
        public int emitirPEF(EmitirPEF entrada)
        {
            int CodigoPEF = Int32.MinValue;

            try
            {
                CodigoPEF = executaFuncao<int>(new FuncaoSchema.EmitirPef(entrada)).FirstOrDefault();
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
                throw new Exception(e.Message);
            }

            return CodigoPEF;
        }

        /// <summary>
        /// The document's grupo, empresa, filial and unidade also serve as the issuing unit. A null
        /// serie is sent as 0, and nullable numeric defaults from buscaDadosPef become 0.
        /// </summary>
        public int emitirPEF(int tipoDocumento, int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int? serie, int numero, int codigoUsuario,
                             string cnpjCpfCodigoMotorista, string cnpjCpfCodigoProprietario, string placa, string numeroCiot, long? sequenciaPEF)
        {
            var pagamentoEletronicoFreteRepositorio = new PagamentoEletronicoFrete(trx);
            var dadosPEF = pagamentoEletronicoFreteRepositorio.buscaDadosPef(tipoDocumento, grupo, empresa, filial, unidade, diferenciadorNumero, serie, numero);

            var emitirPEF = new EmitirPEF()
            {
                grupo = grupo,
                empresa = empresa,
                filial = filial,
                unidade = unidade,
                codigousuario = codigoUsuario,
                tipoDocumento = tipoDocumento,
                grupoDocumento = grupo,
                empresaDocumento = empresa,
                filialDocumento = filial,
                unidadeDocumento = unidade,
                CnpjCpfCodigoEmissorDocumento = null,
                DataEmissaoDocumento = null,
                diferenciadorNumeroDocumento = diferenciadorNumero,
                serieDocumento = (serie ?? 0),
                numeroSequenciaDocumento = numero,
                formaPagamento = dadosPEF.formapagamentopefpadrao ?? 0,
                tipoContaDepositoFrete = dadosPEF.tipocontabancaria ?? 0,
                bancoDepositoFrete = dadosPEF.bancodeposito ?? 0,
                agenciaDepositoFrete = dadosPEF.agenciadeposito,
                contaDepositoFrete = dadosPEF.contadeposito,
                CnpjCpfCodigoAdministradoraPef = dadosPEF.cnpjcpfcodigoadministradorapefpadrao,
                vinculoAdministradoraPef = 27,
                numeroCartao = dadosPEF.NumeroCartaoAdiantamento,
                administradoraPef = dadosPEF.codigoadministradorapef ?? 0,
                tipoFavorecidoAdiantamento = dadosPEF.CodInternoTipoFavorecidoAdiantamento ?? 0,
                tipofavorecidosaldo = dadosPEF.CodInternoTipoFavorecidoSaldo ?? 0,
                formapagamentosaldo = dadosPEF.formapagamentopefsaldopadrao ?? 0,
                tipocontadepositofretesaldo = dadosPEF.tipoContaBancariaSaldo ?? 0,
                bancodepositofretesaldo = dadosPEF.bancodepositosaldo ?? 0,
                agenciadepositofretesaldo = dadosPEF.agenciadepositosaldo,
                contadepositofretesaldo = dadosPEF.contadepositosaldo,
                numerocartaosaldo = dadosPEF.numeroCartaoSaldo,
                SolucaoValePedagioPEF = dadosPEF.solucaovalepedagiopef,
                tipofavorecidopefvalepedagio = dadosPEF.tipofavorecidopefvalepedagio,
                numerocartaopefvalepedagio = dadosPEF.numerocartaopefvalepedagio,
                valorTarifaSaque = dadosPEF.valorTarifaSaque,
                qtdTransacaoTarifaSaque = dadosPEF.qtdPadraoTransferencia ?? 0,
                valorTotalTarifaSaque = dadosPEF.valorTarifaSaque,
                valorTarifaTransferencia = dadosPEF.valorTarifaTransferencia,
                qtdTransacaoTarifaTransferencia = dadosPEF.qtdPadraoTransferencia ?? 0,
                valorTotalTarifaTransferencia = dadosPEF.valorTotalTarifatransferencia,
                formaPagamentoValePedagio = dadosPEF.formapagamentopefsaldopadrao ?? 0,
                numeroTag = null,
                categoriaVeiculo = null,
                caminhoValePedagio = null,
                sequenciaPEF = sequenciaPEF
            };

            int codigoPef = pagamentoEletronicoFreteRepositorio.emitirPEF(emitirPEF);

            // A negative code is returned at once, so no row is reloaded or updated.
            if (codigoPef < 0) { return codigoPef; }

            // Reloads the row the emission created, keyed by grupo, empresa and the returned code,
            // so the changes below apply to the stored record.
            var PefAPagar = pagamentoEletronicoFreteRepositorio.get(grupo, empresa, codigoPef);

            var tipoFavorecidoAdiantamento = new Model.AdministradoraPefTipoFavorecido()
            {
                codigo_id = dadosPEF.codigoadministradorapef ?? 0,
                tipoFavorecido = dadosPEF.CodInternoTipoFavorecidoAdiantamento.ToString()
            };

            // Resolves the advance favored type from the administrator code plus the advance
            // favored type code as text.
            tipoFavorecidoAdiantamento = new AdministradoraPefTipoFavorecido(trx).get(tipoFavorecidoAdiantamento.key());
            PefAPagar.cnpjCpfCodigoFavorecido = cnpjCpfCodigoProprietario;

            // When the resolved internal code is 3, the advance goes to the driver. Any other code
            // sends it to the owner, who is always the main favored party.
            if (tipoFavorecidoAdiantamento.codigoInterno == 3)
            {
                PefAPagar.cnpjCpfCodigoFavorecidoAdiantamento_id = cnpjCpfCodigoMotorista;
            }
            else
            {
                PefAPagar.cnpjCpfCodigoFavorecidoAdiantamento_id = cnpjCpfCodigoProprietario;
            }

            PefAPagar.numeroCiot = numeroCiot;
            PefAPagar.veiculo = placa;

            // Writes favored parties, CIOT and plate back in one update.
            pagamentoEletronicoFreteRepositorio.update(PefAPagar);

            return codigoPef;
        }
    }
}
