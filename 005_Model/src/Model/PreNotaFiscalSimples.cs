/*
 * Maps one header row of impr_nf_simples, an import record for a simple invoice, built on the
 * Documento base type. It is identified by a single int id, which both key and keyToString read.
 * It owns its item rows through a collection created empty in the constructor, and items point
 * back through PreNotaFiscalSimplesItem.idNota_id and its idNota navigation.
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
using Model.Enums.EdiImportacao;

namespace Model
{
    [Table("impr_nf_simples", "Importação - Nota Fiscal Simples")]
    public class PreNotaFiscalSimples : Documento, Base.IModel
    {
        public PreNotaFiscalSimples()
        {
            preNotaFiscalSimplesItem_idNota = new List<PreNotaFiscalSimplesItem>();
        }

        public int id { get; set; }
        public DateTime? dtEntrada { get; set; }
        /// <summary>
        /// dtinc is a non-nullable DateTime here, so an instance that never sets it holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int? codigoUsuario { get; set; }
        public int? semaforo { get; set; }

        public string fornecedor { get; set; }
        public string veiculo { get; set; }
        public string cnpjCpfCodigoVeiculo { get; set; }
        public int? empresalocado { get; set; }
        public int? filialLocado { get; set; }
        public int? unidadeLocado { get; set; }
        public int? tipoFrota { get; set; }
        public string motorista { get; set; }
        public decimal? quantidadeTotalCombustivel { get; set; }
        public int? moedaUtilizada { get; set; }
        public decimal? valorTotal { get; set; }
        public decimal? valorDesconto { get; set; }
        public decimal? valorApagar { get; set; }
        public int? condicaoPagamento { get; set; }
        public int? formaPagamento { get; set; }
        public int? marcador { get; set; }
        public int? marcadorAnterior { get; set; }
        public int? filialproprietaria { get; set; }
        public int? usuarioEmissor { get; set; }
        /// <summary>
        /// status is typed by the Status enum and tipo by Enums.TipoNotaFiscalSimples, so only
        /// values of those types can be assigned without a cast. tipoNotaFiscal is a separate plain
        /// int.
        /// </summary>
        public Status status { get; set; }
        public DateTime? dTProcessado { get; set; }
        public string equipamentoRefrigeracao { get; set; }
        public int? custoVeiculo { get; set; }
        public string atividadeVeiculo { get; set; }
        public string cAvalo { get; set; }
        public int? marcadorRefrigeracao { get; set; }
        public int tipoNotaFiscal { get; set; }
        public DateTime? dtVencimento { get; set; }
        public decimal? valorUnitario { get; set; }
        public decimal? pubrad { get; set; }
        public string complementoDescricaoProduto { get; set; }
        public string tipoCombustivel { get; set; }
        /// <summary>
        /// executandoImportacao is a non-nullable int that reads 0 until set, and
        /// identificadorImportacao is free text.
        /// </summary>
        public int executandoImportacao { get; set; }
        public string identificadorImportacao { get; set; }
        public Enums.TipoNotaFiscalSimples tipo { get; set; }

        /// <summary>
        /// The collection is virtual and marked JsonIgnore, and its name pairs with the idNota
        /// navigation on the item side.
        /// </summary>
        [JsonIgnore]
        public virtual ICollection<PreNotaFiscalSimplesItem> preNotaFiscalSimplesItem_idNota { get; set; }

        public string keyToString()
        {
            System.Text.StringBuilder SBret = new System.Text.StringBuilder();
            SBret.AppendFormat("ID {0}, ", id);
            return SBret.ToString();
        }

        /// <summary>
        /// Returns a single-slot array holding id. For id 42, key returns [42] and keyToString
        /// returns "ID 42, ".
        /// </summary>
        public object[] key()
        {
            object[] objRet = new object[1];
            objRet.SetValue(this.id, 0);
            return objRet;
        }
    }
}
