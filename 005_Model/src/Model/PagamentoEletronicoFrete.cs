/*
 * Maps one row of the afrete table: a freight payment identified by grupo, empresa and sequencia.
 * It carries scalar columns plus navigation properties to Cadastro records, a Unidade and two
 * child collections. The constructor creates both collections as empty lists, so code can add
 * children to a new instance without a null check. key and keyToString draw on the same three
 * identity fields; filial, unidade_id and the other columns play no part in identity here.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Model.Base;
using Model.Base.JsonConvert;
using Model.Enums;
using Model.DAO;
using System.Data.Entity.Infrastructure;
using Model.Helper;

namespace Model
{
    [Table("afrete", "Pagamentos de Frete")]
    public class PagamentoEletronicoFrete : Base.IModel
    {
        public PagamentoEletronicoFrete()
        {
            // Starting with empty List instances means Count is 0 on a fresh object rather than a
            // NullReferenceException. Because the properties are settable, assigning another
            // collection later replaces these lists.
            afretamento_sequenciaPagamentoEletronicoFrete = new List<Afretamento>();
            pagamentoEletronicoFreteComposicao_sequencia = new List<PagamentoEletronicoFreteComposicao>();
        }

        public int grupo { get; set; }
        public int empresa { get; set; }
        public int sequencia { get; set; }
        public int filial { get; set; }
        public int unidade_id { get; set; }
        public string numeroCiot { get; set; }
        public DateTime? dtEmissao { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int? codigoUsuario { get; set; }
        public int? semaforo { get; set; }
        public int? usuarioEmissor { get; set; }
        /// <summary>
        /// situacaoInterno and situacao are separate non-nullable ints, while
        /// situacaoAdministradora is a string. None of them is checked against the others in this
        /// class.
        /// </summary>
        public int situacaoInterno { get; set; }
        public string cnpjCpfCodigoAdministradoraPef { get; set; }
        public int? vinculoAdministradoraPef_id { get; set; }
        public int tipoFrotaVeiculo { get; set; }
        public DateTime? dtCancelamento { get; set; }
        public string situacaoAdministradora { get; set; }
        public string numeroProtocoloAbertura { get; set; }
        public string motivoCancelamento { get; set; }
        public string idViagemAdministradora { get; set; }
        public int situacao { get; set; }
        public decimal? valorFReteReferencia { get; set; }
        /// <summary>
        /// Payment details come in two parallel sets, the plain fields and the ones ending in
        /// Saldo, each with its own forma, banco, agência, conta, tipo de conta and cartão.
        /// tipoContaDepositoFrete and its Saldo twin are non-nullable, so they default to 0 when
        /// unset.
        /// </summary>
        public int? formaPagamento { get; set; }
        public int tipoContaDepositoFrete { get; set; }
        public int? bancoDepositoFrete { get; set; }
        public string agenciaDepositoFrete { get; set; }
        public string contaDepositoFrete { get; set; }
        public string numeroCartao { get; set; }
        public DateTime? dttrasmIssao { get; set; }
        public string observacaoMovimentacao { get; set; }
        public string numeroProtocoloEncerramento { get; set; }
        public string numeroProtocoloCancelamento { get; set; }
        public int? formaPagamentoSaldo { get; set; }
        public int? bancoDepositoFreteSaldo { get; set; }
        public string agenciaDepositoFreteSaldo { get; set; }
        public string contaDepositoFreteSaldo { get; set; }
        public int tipoContaDepositoFreteSaldo { get; set; }
        public string numeroCartaoSaldo { get; set; }
        public int? administradoraPef_id { get; set; }
        public string tipoFavorecidoAdiantamento_id { get; set; }
        public string tipoFavorecidoSaldo_id { get; set; }
        public string tipoFavorecidoValePedagio_id { get; set; }
        public DateTime? dtGeracaoCiot { get; set; }
        public string veiculo { get; set; }
        public string cnpjCpfCodigoFavorecido { get; set; }
        /// <summary>
        /// These string properties ending in _id pair by name with the Cadastro navigation
        /// properties below. Setting one does not change the other in this class.
        /// </summary>
        public string cnpjCpfCodigoFavorecidoAdiantamento_id { get; set; }
        public string cnpjCpfCodigoFavorecidoSaldo_id { get; set; }
        public string solucaoValePedagio { get; set; }
        public string numeroCartaoValePedagio { get; set; }
        public string cnpjCpfCodigoFavorecidoValePedagio_id { get; set; }
        public int? ambienteIntegracao { get; set; }
        public int integracao { get; set; }
        public DateTime? dtEncerramento { get; set; }
        public DateTime? dtTransmissao { get; set; }
        /// <summary>
        /// valorTotalTarifaSaque and valorTotalTarifaTransferencia are stored values. They are not
        /// computed here from the qtDtransAcao counts and the single tariff fields.
        /// </summary>
        public decimal? valorTotalTarifaSaque { get; set; }
        public decimal? valorTotalTarifaTransferencia { get; set; }
        public int? qtDtransAcaoTarifaSaque { get; set; }
        public int? qtDtransAcaoTarifaTransferencia { get; set; }
        public decimal? valorTarifaSaque { get; set; }
        public decimal? valorTarifaTransferencia { get; set; }
        public int viagem { get; set; }
        public DateTime? dtVencimentoCiot { get; set; }
        public int? liberarParcela { get; set; }
        public int tipoInclusao { get; set; }
        public int encerrarAutomaticamente { get; set; }

        /// <summary>
        /// The navigation properties are virtual, so a generated proxy subclass can override them.
        /// Each is marked JsonIgnore from Model.Base.JsonConvert.
        /// </summary>
        [JsonIgnore]
        public virtual Cadastro cnpjCpfCodigoFavorecidoAdiantamento { get; set; }

        [JsonIgnore]
        public virtual Cadastro cnpjCpfCodigoFavorecidoSaldo { get; set; }

        [JsonIgnore]
        public virtual Cadastro cnpjCpfCodigoFavorecidoValePedagio { get; set; }

        /// <summary>
        /// unidade pairs with the unidade_id int above, and the navigation and the int are set
        /// independently.
        /// </summary>
        [JsonIgnore]
        public virtual Unidade unidade { get; set; }

        [JsonIgnore]
        public virtual ICollection<Afretamento> afretamento_sequenciaPagamentoEletronicoFrete { get; set; }

        [JsonIgnore]
        public virtual ICollection<PagamentoEletronicoFreteComposicao> pagamentoEletronicoFreteComposicao_sequencia { get; set; }

        /// <summary>
        /// For grupo 1, empresa 2 and sequencia 50 this returns "Grupo 1, Empresa 2, Sequencia 50,
        /// ", trailing separator included.
        /// </summary>
        public string keyToString()
        {
            System.Text.StringBuilder SBret = new System.Text.StringBuilder();
            SBret.AppendFormat("Grupo {0}, ", grupo);
            SBret.AppendFormat("Empresa {0}, ", empresa);
            SBret.AppendFormat("Sequencia {0}, ", sequencia);
            return SBret.ToString();
        }

        /// <summary>
        /// Returns the same three fields as a three-slot array in the order grupo, empresa,
        /// sequencia. Rows of PagamentoEletronicoFreteComposicao carry these three values at the
        /// front of their own key.
        /// </summary>
        public object[] key()
        {
            var objRet = new object[3];
            objRet.SetValue(this.grupo, 0);
            objRet.SetValue(this.empresa, 1);
            objRet.SetValue(this.sequencia, 2);

            return objRet;
        }
    }
}
