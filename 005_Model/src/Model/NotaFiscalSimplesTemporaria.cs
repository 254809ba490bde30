/*
 * Holds the header of a temporary simplified invoice. It carries emission and entry dates, number,
 * driver and vehicle, fuel and money totals, and the supplier CNPJ and address. Several int flags
 * and type codes cover parcelling, vehicle cost, fleet, document and integration. It has no
 * collection of items, since lines in NotaFiscalSimplesItemTemporaria refer to it by value only.
 * It is identified by id alone.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model
{
    public class NotaFiscalSimplesTemporaria : Model.Base.IModel
    {
        public NotaFiscalSimplesTemporaria()
        {
            // constructor
        }

        public long id { get; set; }

        public double mediaconsumo { get; set; }

        /// <summary>
        /// Both dtemissao and dtentrada are non-nullable, so an unset instance carries
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime dtemissao { get; set; }

        /// <summary>
        /// Only diferencamarcador is nullable next to marcador. A missing difference is thus
        /// distinguishable from 0, while the marker itself always has a value.
        /// </summary>
        public int? diferencamarcador { get; set; }

        public int marcador { get; set; }

        public string numero { get; set; }

        public string motorista { get; set; }

        public string veiculo { get; set; }

        public double quantidadetotalcombustivel { get; set; }

        public double valortotal { get; set; }

        public int? revisarcadastro { get; set; }

        public string cnpjfornecedor { get; set; }

        public int situacao { get; set; }

        public string pais { get; set; }

        public string cidade { get; set; }

        public string bairro { get; set; }

        public string uf { get; set; }

        public string nomefantasia { get; set; }

        public string endereco { get; set; }

        public string telefone { get; set; }

        public int ixlanor { get; set; }

        public int gerarparcela { get; set; }

        public int custoveiculo { get; set; }

        public int tiponotafiscal { get; set; }

        public DateTime dtentrada { get; set; }

        public int tipofrota { get; set; }

        /// <summary>
        /// valorapagar is stored apart from valortotal and valordesconto, and nothing here computes
        /// it. For 100 less 5, the caller sets 95.
        /// </summary>
        public double valorapagar { get; set; }

        public double? valordesconto { get; set; }

        public int tipodocumento { get; set; }

        public int tipointegracao { get; set; }

        public string produto { get; set; }

        public string item { get; set; }

        public int estabelecimento { get; set; }

        public int exigeconfirmacaointegracao { get; set; }

        public int confirmadointegracao { get; set; }


        public string keyToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendFormat("id {0} ", id);
            return sb.ToString();
        }

        public object[] key()
        {
            object[] oReturn = new object[1];
            oReturn.SetValue(id, 0);
            return oReturn;
        }
    }
}
